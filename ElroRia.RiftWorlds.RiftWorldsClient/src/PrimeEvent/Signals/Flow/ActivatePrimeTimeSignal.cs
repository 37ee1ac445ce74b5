using ElroRia.RiftWorlds.Communication.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.PrimeEvent.Signals.Flow
{
    /// <summary>
    /// Signal for prime time activation.
    /// </summary>
    public class ActivatePrimeTimeSignal : Signal
    {
    }
}
