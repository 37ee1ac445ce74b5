/*
 * Declares a signal whose dispatched payload is a single string.
 */
using ElroRia.RiftWorlds.Communication.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Player.Signals.Server
{
    public class SetPlayerNameSignal : Signal<string>
    {
    }
}
