using ElroRia.RiftWorlds.Communication.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.RuneSystem.Signals.Server
{
    /// <summary>
    /// Signal to request a powerup of a runeobject.
    /// Sent from model to registered server command.
    /// </summary>
    public class RunePowerupRequestSignal : Signal<int, long, bool>
    {
    }
}
