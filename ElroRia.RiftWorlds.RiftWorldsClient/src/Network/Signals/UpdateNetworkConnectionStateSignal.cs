/*
 * Signal type carrying a NetworkConnectionStates value; the connection status adapter dispatches
 * Connected or Disconnected.
 */
using ElroRia.RiftWorlds.Communication.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.Network.Enums;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Network.Signals
{
    public class UpdateNetworkConnectionStateSignal : Signal<NetworkConnectionStates>
    {
    }
}
