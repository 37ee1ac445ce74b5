using UnityEngine;

namespace ElroRia.RiftWorlds.MetaLoop.Tutorial.Conditions
{
    /// <summary>
    /// True once the delay has passed since the condition was first asked (after a Reset: asked
    /// again).
    /// </summary>
    public class DelayedTutorialCondition : BaseTutorialCondition
    {
        private readonly float delay;
        private float startTime = -1f;

        public DelayedTutorialCondition(float delay)
        {
            this.delay = delay;
        }

        public override bool IsConditionFulfilled()
        {
            if (startTime < 0f)
            {
                startTime = Time.time;
            }
            return Time.time - startTime >= delay;
        }

        public override void Reset()
        {
            base.Reset();
            startTime = -1f;
        }
    }
}
