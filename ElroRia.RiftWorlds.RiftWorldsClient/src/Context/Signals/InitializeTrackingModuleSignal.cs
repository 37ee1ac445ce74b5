/*
 * Payload-free signal that ModuleInitializer dispatches to start tracking initialization.
 */
using ElroRia.RiftWorlds.Communication.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Context.Signals
{
    public class InitializeTrackingModuleSignal : Signal
    {
    }
}
