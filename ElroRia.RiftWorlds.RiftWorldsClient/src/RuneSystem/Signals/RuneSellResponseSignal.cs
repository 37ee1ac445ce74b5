using ElroRia.RiftWorlds.Communication.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.RuneSystem.Signals
{
    /// <summary>
    /// Signal to indicate the response to a rune sell. 
    /// Sent from server to client.
    /// </summary>
    public class RuneSellResponseSignal : Signal<int>
    {
    }
}
