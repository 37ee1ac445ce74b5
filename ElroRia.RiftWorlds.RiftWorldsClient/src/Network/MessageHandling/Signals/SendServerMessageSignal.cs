using Com.Elroria.Riftworlds.Protobuf;
using ElroRia.RiftWorlds.Communication.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.NetworkReliability.Enums;
using SilentOrbit.ProtocolBuffers;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Network.MessageHandling.Signals
{
    /// <summary>
    /// Asks for a message to be queued for the game server under the given command id.
    /// </summary>
    public class SendServerMessageSignal : Signal<GameCommands, IProtoBuf, NetworkRequestTypes>
    {
    }
}
