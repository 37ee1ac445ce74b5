using System.Collections.Generic;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.RiftWorldsClient.Tutorial;
using ElroRia.RiftWorlds.RiftWorldsClient.Tutorial.Enums;
using ElroRia.RiftWorlds.RiftWorldsClient.Tutorial.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.Tutorial.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.Tutorial.VOs;

namespace ElroRia.RiftWorlds.MetaLoop.Tutorial
{
    /// <summary>
    /// A tutorial group: its child steps run in order, and the group's step in the TutorialModel
    /// (kept in local storage) names the one that is due. A group standing at its first step has
    /// started; one past its last step is finished.
    /// </summary>
    public class TutorialGroupStep : BaseTutorialStep
    {
        private readonly List<BaseTutorialStep> steps = new List<BaseTutorialStep>();
        private int dueIndex = -1;

        public TutorialGroupStep(TutorialGroups group) : base(group, null)
        {
        }

        public override int StepCount { get { return steps.Count; } }

        protected override void ChildAdded(BaseTutorialStep newChild)
        {
            steps.Add(newChild);
        }

        /// <summary>
        /// Null once the group is finished. A step that becomes due starts afresh.
        /// </summary>
        private BaseTutorialStep DueStep
        {
            get
            {
                TutorialStepVO stepData = ModelRegistry.Get<TutorialModel>().GetTutorialStepData(Group);
                int index = stepData == null ? steps.Count : stepData.CurrentStep;
                if (index != dueIndex)
                {
                    dueIndex = index;
                    if (index < steps.Count)
                    {
                        steps[index].Reset();
                    }
                    if (index == 0)
                    {
                        SignalRegistry<TutorialGroups>.Get<TutorialStartedSignal>().Dispatch(Group);
                    }
                }

                State = index < steps.Count ? TutorialStepStates.Active : TutorialStepStates.Finished;
                return IsActive ? steps[index] : null;
            }
        }

        public override void Process()
        {
            BaseTutorialStep step = DueStep;
            if (step != null)
            {
                step.Process();
            }
        }

        public override bool HandleHook(TutorialHooks tutorialHook)
        {
            BaseTutorialStep step = DueStep;
            return step != null && step.HandleHook(tutorialHook);
        }

        public override bool HandleExclusiveHook(TutorialHooks tutorialHook)
        {
            BaseTutorialStep step = DueStep;
            return step != null && step.HandleExclusiveHook(tutorialHook);
        }
    }
}
