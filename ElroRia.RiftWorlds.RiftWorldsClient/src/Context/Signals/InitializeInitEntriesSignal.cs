/*
 * An empty Signal subclass whose dispatch carries no arguments.
 */
using ElroRia.RiftWorlds.Communication.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Context.Signals
{
    public class InitializeInitEntriesSignal : Signal
    {
    }
}
