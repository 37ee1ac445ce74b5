/*
 * Signal type carrying a NetworkConnectionStates value; UpdateNetworkConnectionStateCommand
 * dispatches it after storing the state.
 */
using ElroRia.RiftWorlds.Communication.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.Network.Enums;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Network.Signals
{
    public class NetworkConnectionStateUpdatedSignal : Signal<NetworkConnectionStates>
    {
    }
}
