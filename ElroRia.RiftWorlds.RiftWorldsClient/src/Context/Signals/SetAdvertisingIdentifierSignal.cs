/*
 * Signal carrying a string and a bool, matching SetAdvertisingIdentifierCommand's parameters.
 */
using ElroRia.RiftWorlds.Communication.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Context.Signals
{
    public class SetAdvertisingIdentifierSignal : Signal<string, bool>
    {
    }
}
