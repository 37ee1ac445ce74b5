using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.GeneralUtilities.Content;
using ElroRia.RiftWorlds.RiftWorldsClient.Content.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.Tutorial.Enums;
using ElroRia.RiftWorlds.RiftWorldsClient.Tutorial.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.Tutorial.Signals.Server;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Tutorial.Commands
{
    /// <summary>
    /// Debug shortcut that ends a tutorial group at once, both on the server and locally.
    /// </summary>
    class FinishTutorialCheatCommand : Command<TutorialGroups>
    {
        #region implemented abstract members of Command

        public override void Execute(TutorialGroups tutorialGroup)
        {
            // before this command is executed, the state on the server has to be freshly synced!
            // 1. Server notification
            SignalRegistry.Get<TutorialFinishedRequestSignal>().Dispatch();

            // 2. Local State changes

            // set the required content stage to be Operational
            // this ensures that all additional, not necessary tutorial data is loaded regardless of the progress made in tutorial so far
            SignalRegistry<ContentStage>.Get<SetRequiredContentStageSignal>().Dispatch(ContentStage.Operational);

            // finish tutorial - including tutorial rewards and all other tutorial side effects
            TutorialModel tutorialModel = ModelRegistry.Get<TutorialModel>();
            // Done last, after the content stage is raised, so the rewards and side effects find
            // the operational content already required.
            tutorialModel.FinishTutorial(tutorialGroup);
        }

        #endregion
    }
}
