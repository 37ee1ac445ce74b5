/*
 * Signal type with no payload and no members beyond its Signal base.
 */
using ElroRia.RiftWorlds.Communication.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Network.Signals
{
    public class ConnectToServerSignal : Signal
    {
    }
}
