/*
 * Parameterless signal, bound to CheckUserNameSetCommand in EventConfigEntry.
 */
using ElroRia.RiftWorlds.Communication.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.PointEvent.Signals.Flow
{
    public class CheckUserNameSetSignal : Signal
    {
    }
}
