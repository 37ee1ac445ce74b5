/*
 * Signal type with no payload; it adds no members to Signal.
 */
#region Using Clauses

using ElroRia.RiftWorlds.Communication.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.Battlefield.VOs;

#endregion

namespace ElroRia.RiftWorlds.RiftWorldsClient.Battlefield.Signals.Grid
{
    public class BuildGridSignal : Signal
    {
    }
}
