using System;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Model.Interfaces;

namespace ElroRia.RiftWorlds.Assets.Scripts.CoreLoop.Battle.Components
{
    /** Component which triggers an action for a fixed time with an automatic stop. */
    public class EffectOverTimeComponent : BaseBattleComponent
    {
        //----------------------------------------------------------------------------------------------
        //  Properties
        //----------------------------------------------------------------------------------------------

        /** Total duration of Effect. */
        public float Duration { get; private set; }

        /** Duration run so far. */
        public float CurrentDuration { get; private set; }

        //----------------------------------------------------------------------------------------------
        //  Member
        //----------------------------------------------------------------------------------------------

        private Action<ITarget> deactivationCallback;

        //----------------------------------------------------------------------------------------------
        //  Life Cycle Methods
        //----------------------------------------------------------------------------------------------

        /** Initializes Effect with duration in seconds and applies the act from the given callback. */
        public void Init(float duration, Action<ITarget> activationCallback, Action<ITarget> deactivationCallback)
        {
            // Starts at zero so the first DeltaUpdate counts the full duration from the moment of
            // activation.
            CurrentDuration = 0f;

            // The activation callback runs before Duration and the deactivation callback are
            // stored, so it cannot see them on this component.
            activationCallback(Target);

            this.Duration = duration;
            this.deactivationCallback = deactivationCallback;
        }

        /** Reverts effect and destroys Component. */
        public void Deactivate()
        {
            Reset();
            DestroySelf();
        }

        /** Triggers deactivation. */
        public override void Reset()
        {
            // Set to -1 so a component that has been reset reads as not running rather than
            // finished.
            CurrentDuration = -1;
            // Runs on every Reset, not just at timeout, so the effect on the target is always
            // reverted once per Reset.
            deactivationCallback(Target);
        }

        /** Observes if Component has been running too long and checks end of Effect. */
        protected override void DeltaUpdate(float deltaTime)
        {
            CurrentDuration += deltaTime;

            // A zero or negative duration ends the effect on the first update, so it lasts at
            // least one frame.
            if (CurrentDuration >= Duration) Deactivate();
        }
    }
}
