/*
 * Sends a TutorialFinishedRequest, with no fields set, to the server under
 * GameCommands.TutorialFinished. TutorialConfigEntry binds this command to
 * TutorialFinishedRequestSignal and maps the server's reply to TutorialFinishedResponseCommand.
 */
using Com.Elroria.Riftworlds.Protobuf;
using Com.Elroria.Riftworlds.Protobuf.Data.Quests;
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.RiftWorldsClient.Network.MessageHandling.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.NetworkReliability.Enums;
using SilentOrbit.ProtocolBuffers;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Tutorial.Commands.Server
{
    class TutorialFinishedRequestCommand : Command
    {
        #region implemented abstract members of Command

        public override void Execute()
        {
            TutorialFinishedRequest tutorialFinishedRequest = new TutorialFinishedRequest();
            SendServerMessageSignal sendSignal = SignalRegistry<GameCommands, IProtoBuf, NetworkRequestTypes>.Get<SendServerMessageSignal>();
            // The Blocking request type is passed through to the network layer along with the
            // command and the message.
            sendSignal.Dispatch(GameCommands.TutorialFinished, tutorialFinishedRequest, NetworkRequestTypes.Blocking);
        }

        #endregion
    }
}
