/*
 * Wraps the requested name in a SetPlayerNameRequest and dispatches it through
 * SendServerMessageSignal under GameCommands.SetPlayerName as a blocking request. The name is
 * passed on unchanged, without any null or empty check.
 */
using Com.Elroria.Riftworlds.Protobuf;
using Com.Elroria.Riftworlds.Protobuf.Entities.Player;
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.RiftWorldsClient.Network.MessageHandling.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.NetworkReliability.Enums;
using SilentOrbit.ProtocolBuffers;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Player.Commands.Server
{
    internal class SetPlayerNameRequestCommand : Command<string>
    {
        public override void Execute(string name)
        {
            SetPlayerNameRequest message = new SetPlayerNameRequest { NewName = name };
            SendServerMessageSignal sendServerMessageSignal = SignalRegistry<GameCommands, IProtoBuf, NetworkRequestTypes>.Get<SendServerMessageSignal>();
			sendServerMessageSignal.Dispatch(GameCommands.SetPlayerName, message, NetworkRequestTypes.Blocking);
        }
    }
}
