/*
 * Base for timed actions: it holds an optional callback that Execute runs only when one was given,
 * plus flags for update type, readiness and recurrence.
 */
using System;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Time.Helpers
{
    public abstract class BaseTimedAction
    {
        private System.Action action;

        internal UpdateType Type { get; set; }
        internal bool IsReady { get; set; }
        internal bool Recurrent { get; set; }

        protected BaseTimedAction(System.Action actionToPerform)
        {
            this.action = actionToPerform;
        }

        internal void Execute()
        {
            if (this.action != null)
            {
                this.action.Invoke();
            }            
        }

        /// <summary>
        /// Only readiness is cleared here; Type and Recurrent keep their values, and overrides can
        /// reset more.
        /// </summary>
        internal virtual void Reset()
        {
            this.IsReady = false;
        }
    }
}
