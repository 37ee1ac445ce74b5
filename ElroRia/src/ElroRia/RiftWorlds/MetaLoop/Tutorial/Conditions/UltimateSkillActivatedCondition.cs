/*
 * Tutorial condition that turns true after the first ultimate-skill request signal. The first poll
 * subscribes; the handler then unsubscribes itself and latches the result. Reset removes the
 * listener and clears both flags, so the next poll subscribes again.
 */
using System;
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.RiftWorldsClient;

namespace ElroRia.RiftWorlds.MetaLoop.Tutorial.Conditions {
    public class UltimateSkillActivatedCondition : BaseTutorialCondition {
        private bool conditionFulfilled;
        private bool initialized;

        public UltimateSkillActivatedCondition() {
            conditionFulfilled = false;
            initialized = false;
        }

        public override bool IsConditionFulfilled() {
            // Signals dispatched before this first poll are never seen.
            if (!initialized) {
                SignalRegistry<int, bool>.Get<UltimateSkillRequestedSignal>().AddListener(OnUltimateSkillRequestedSignal);
                initialized = true;
            }

            return conditionFulfilled;
        }

        private void OnUltimateSkillRequestedSignal(int heroId, bool requested) {
            // The hero id and requested value are ignored, so any request fulfils the condition.
            SignalRegistry<int, bool>.Get<UltimateSkillRequestedSignal>().RemoveListener(OnUltimateSkillRequestedSignal);
            conditionFulfilled = true;
        }

        public override void Reset() {
            base.Reset();
            if (initialized) {
                SignalRegistry<int, bool>.Get<UltimateSkillRequestedSignal>().RemoveListener(OnUltimateSkillRequestedSignal);
            }

            initialized = false;
            conditionFulfilled = false;
        }
    }
}
