/*
 * Declares a public signal type that carries one PvPMatchStates value to listeners.
 */
using ElroRia.RiftWorlds.Communication.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.PvP.Enums;

namespace ElroRia.RiftWorlds.RiftWorldsClient.PvP.Signals
{
    public class PvPMatchStateUpdatedSignal : Signal<PvPMatchStates>
    {
    }
}
