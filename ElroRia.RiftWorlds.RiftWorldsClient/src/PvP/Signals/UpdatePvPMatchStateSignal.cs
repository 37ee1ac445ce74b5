/*
 * Declares an internal signal type that carries one PvPMatchStates value and is visible only
 * inside this assembly.
 */
using ElroRia.RiftWorlds.Communication.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.PvP.Enums;

namespace ElroRia.RiftWorlds.RiftWorldsClient.PvP.Signals
{
    internal class UpdatePvPMatchStateSignal : Signal<PvPMatchStates>
    {
    }
}
