/*
 * Parameterless signal type that resets the current hero selection.
 */
using ElroRia.RiftWorlds.Communication.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Battlefield.Signals.HeroDrop
{
    public class SelectionResetSignal : Signal
    {
    }
}
