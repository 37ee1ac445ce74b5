/*
 * Advances one tutorial group's stored step through TutorialModel.IncrementStep, then dispatches
 * PostTutorialStepIncrementSignal with that group, which TutorialConfigEntry binds to
 * TrackTutorialStepCommand.
 */
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.RiftWorldsClient.Tutorial.Enums;
using ElroRia.RiftWorlds.RiftWorldsClient.Tutorial.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.Tutorial.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Tutorial.Commands
{
    class IncrementTutorialStepCommand : Command<TutorialGroups>
    {
        #region implemented abstract members of Command

        public override void Execute(TutorialGroups tutorialGroup)
        {
            TutorialModel tutorialModel = ModelRegistry.Get<TutorialModel>();
            tutorialModel.IncrementStep(tutorialGroup);

            // This is dispatched after the increment, so listeners that read the model see the
            // updated step.
            SignalRegistry<TutorialGroups>.Get<PostTutorialStepIncrementSignal>().Dispatch(tutorialGroup);
        }

        #endregion
    }
}
