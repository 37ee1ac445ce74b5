/*
 * An empty signal type; dispatching it passes no arguments.
 */
using ElroRia.RiftWorlds.Communication.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.Config.Service;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Context.Signals
{
    public class InitializeConfigEntriesSignal : Signal
    {
    }
}
