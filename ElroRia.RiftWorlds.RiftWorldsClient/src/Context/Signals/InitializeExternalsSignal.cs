/*
 * A parameterless signal; all of its behaviour comes from the Signal base class.
 */
using ElroRia.RiftWorlds.Communication.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Context.Signals
{
    public class InitializeExternalsSignal : Signal
    {
    }
}
