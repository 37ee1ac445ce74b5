/*
 * Handles the server's reply to TutorialFinished by dispatching TutorialFinishedResponseSignal. It
 * reads nothing from the response payload, and TutorialConfigEntry binds that signal with no
 * command.
 */
using Com.Elroria.Riftworlds.Protobuf.Data.Quests;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.RiftWorldsClient.Network.Commands;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Tutorial.Commands.Server
{
    class TutorialFinishedResponseCommand : AGameServerMessageCommand<TutorialFinishedResponse>
    {
        #region implemented abstract members of AGameServerMessageCommand

        public override void HandleResponse()
        {
            SignalRegistry.Get<Signals.Server.TutorialFinishedResponseSignal>().Dispatch();
        }

        #endregion
    }
}
