using ElroRia.RiftWorlds.Communication.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Session.Signals
{
    /// <summary>
    /// Signal to get session info from preferences and update them
    /// </summary>
    /// <seealso cref="ElroRia.RiftWorlds.Communication.Signals.Signal" />
    public class UpdateSessionInfoSignal : Signal
    {
    }
}
