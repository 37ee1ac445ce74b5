using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.GeneralUtilities.Logging;
using ElroRia.RiftWorlds.RiftWorldsClient.Player.Service;
using ElroRia.RiftWorlds.RiftWorldsClient.Player.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.Tutorial.Enums;
using ElroRia.RiftWorlds.RiftWorldsClient.Tutorial.Model;
using LogCategory = ElroRia.RiftWorlds.GeneralUtilities.Logging.LogCategory;
using LogHandle = Com.Elroria.Riftworlds.Protobuf.LogHandle;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Tutorial.Commands
{
    /// <summary>
    /// Runs when initialization completes and repairs a client that finished the tutorial locally
    /// while the server flag is still unset.
    /// </summary>
    class CheckTutorialFinishedCommand : Command
    {
        #region implemented abstract members of Command

        public override void Execute()
        {
            PlayerVO currentPlayer = ElroRia.RiftWorlds.Communication.ServiceRegistry.Get<PlayerService>().GetCurrentPlayer();
            // Without a loaded player there is no server flag to compare against, so nothing is
            // done.
            if (currentPlayer == null)
            {
                return;
            }

            // set tutorial rewards even if the final battle was not actively played
            // this can be the case if the player does a battle recover or quickly visits the home screen
            TutorialModel tutorialModel = ModelRegistry.Get<TutorialModel>();
            // The request goes out only when the local model says finished and the player data
            // says not finished, so it is not re-sent once both agree.
            if (tutorialModel.IsTutorialFinished(TutorialGroups.InitialTutorial) && !currentPlayer.TutorialFinished)
            {
                Log.Warning(LogCategory.Tutorial, LogHandle.FinishingTutorial,
                    "Tutorial is finished, but on the backend tutorial finished flag is not set, doing this now");

                // do not wait for response as the response will not contain additional level up rewards
                SignalRegistry.Get<Signals.Server.TutorialFinishedRequestSignal>().Dispatch();

            }
        }

        #endregion
    }
}
