/*
 * Declares an internal signal type whose single argument is a PvPProgressLoadingStates value.
 */
using ElroRia.RiftWorlds.Communication.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.PvP.Enums;

namespace ElroRia.RiftWorlds.RiftWorldsClient.PvP.Signals
{
    internal class UpdatePvPProgressLoadingStateSignal : Signal<PvPProgressLoadingStates>
    {
    }
}
