/*
 * Signal with no members of its own; PvEConfigEntry registers it without a command.
 */
using ElroRia.RiftWorlds.Communication.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.PvE.Signals.Delta
{
    public class PvEProgressUpdatedSignal : Signal
    {
    }
}
