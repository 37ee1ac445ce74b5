/*
 * Payload-free signal whose shape matches UpdateAdvertisingIdentifierCommand's parameterless
 * Execute.
 */
using ElroRia.RiftWorlds.Communication.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Context.Signals
{
    public class UpdateAdvertisingIdentifierSignal : Signal
    {
    }
}
