using ElroRia.RiftWorlds.Communication.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Battlefield.Signals.Waves
{
    /// <summary>
    /// Signal for preparing next wave
    /// </summary>
    public class PrepareForWaveSignal : Signal
    {
    }
}
