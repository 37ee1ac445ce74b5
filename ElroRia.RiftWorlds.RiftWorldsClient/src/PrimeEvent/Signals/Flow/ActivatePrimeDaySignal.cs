using ElroRia.RiftWorlds.Communication.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.PrimeEvent.Signals.Flow
{
    /// <summary>
    /// Signal for prime day activation.
    /// </summary>
    public class ActivatePrimeDaySignal : Signal
    {
    }
}
