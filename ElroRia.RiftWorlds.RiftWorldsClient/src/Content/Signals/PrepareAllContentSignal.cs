using ElroRia.RiftWorlds.Communication.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Content.Signals
{
    /// <summary>
    /// Signal to request for the preparation of all the required content.
    /// </summary>
    public class PrepareAllContentSignal : Signal
    {
    }
}
