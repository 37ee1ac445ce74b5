/*
 * Parameterless signal, bound to UpdatePointEventDataOnNameSetCommand.
 */
using ElroRia.RiftWorlds.Communication.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.PointEvent.Signals.Flow
{
    public class UpdatePointEventDataOnNameSetSignal : Signal
    {
    }
}
