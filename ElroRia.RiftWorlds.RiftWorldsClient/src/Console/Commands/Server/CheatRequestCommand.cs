/*
 * Packs the chosen cheat and its parameter string into a SendCheatRequest and sends it to the
 * server through the server-message signal as a Blocking request under the SendCheat command id.
 */
using Com.Elroria.Riftworlds.Protobuf;
using Com.Elroria.Riftworlds.Protobuf.Basic;
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.RiftWorldsClient.Network.MessageHandling.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.NetworkReliability.Enums;
using SilentOrbit.ProtocolBuffers;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Console.Commands.Server
{
    internal class CheatRequestCommand : Command<CheatCommands, string>
    {
        public override void Execute(CheatCommands cheat, string parameters)
        {
            SendCheatRequest sendCheatRequest = new SendCheatRequest { Cheat = cheat, Parameters = parameters };

            SendServerMessageSignal sendMessageSignal = SignalRegistry<GameCommands, IProtoBuf, NetworkRequestTypes>.Get<SendServerMessageSignal>();
            // The SendCheat id must match the one ConsoleConfigEntry maps to CheatResponseCommand,
            // or the reply will not reach that handler.
            sendMessageSignal.Dispatch(GameCommands.SendCheat, sendCheatRequest, NetworkRequestTypes.Blocking);
        }
    }
}
