using ElroRia.RiftWorlds.Communication.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.NetworkReliability.Signals
{
    /// <summary>
    /// Carries no payload; listeners react to the dispatch alone.
    /// </summary>
    public class NetworkConnectionLostSignal : Signal
    {
    }
}
