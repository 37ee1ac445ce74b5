/*
 * Parameterless signal type for the network connection status check cheat; it adds no members.
 */
using ElroRia.RiftWorlds.Communication.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.NetworkReliability.Signals.Cheat
{
    public class DisableNetworkConnectionStatusCheckCheatSignal : Signal { }
}
