using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.MetaLoop.Tutorial.Actions;
using ElroRia.RiftWorlds.MetaLoop.Tutorial.Conditions;
using ElroRia.RiftWorlds.RiftWorldsClient.Tutorial;
using ElroRia.RiftWorlds.RiftWorldsClient.Tutorial.Enums;
using ElroRia.RiftWorlds.RiftWorldsClient.Tutorial.Signals;

namespace ElroRia.RiftWorlds.MetaLoop.Tutorial
{
    /// <summary>
    /// One step of a tutorial group: once the hook it waits for (if any) has come and its
    /// condition (if any) holds, it performs its actions and moves the group on by one step.
    /// </summary>
    public class TutorialStep : BaseTutorialStep
    {
        private readonly TutorialHooks? hook;
        private readonly BaseTutorialCondition condition;
        private readonly BaseTutorialAction[] actions;
        private bool hookReceived;

        public TutorialStep(BaseTutorialStep group, TutorialHooks? hook, BaseTutorialCondition condition, params BaseTutorialAction[] actions)
            : base(group.Group, group)
        {
            this.hook = hook;
            this.condition = condition;
            this.actions = actions;
        }

        public override void Process()
        {
            if (IsFinished)
            {
                return;
            }

            State = TutorialStepStates.Active;
            if ((hook.HasValue && !hookReceived) || (condition != null && !condition.IsConditionFulfilled()))
            {
                return;
            }

            State = TutorialStepStates.Finished;
            for (int i = 0; i < actions.Length; i++)
            {
                actions[i].PerformAction();
            }
            SignalRegistry<TutorialGroups>.Get<IncrementTutorialStepSignal>().Dispatch(Group);
        }

        /// <summary>
        /// The hook may come before the step is first processed; it is kept until then.
        /// </summary>
        public override bool HandleHook(TutorialHooks tutorialHook)
        {
            if (IsFinished || hook != tutorialHook)
            {
                return false;
            }

            hookReceived = true;
            return true;
        }

        public override bool HandleExclusiveHook(TutorialHooks tutorialHook)
        {
            return HandleHook(tutorialHook);
        }

        public override void Reset()
        {
            base.Reset();
            hookReceived = false;
            if (condition != null)
            {
                condition.Reset();
            }
        }
    }
}
