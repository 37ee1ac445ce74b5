using ElroRia.RiftWorlds.Communication.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Network.MessageHandling.Signals
{
    /// <summary>
    /// Carries every message from the game server, reply or push: the command id and the raw
    /// payload.
    /// </summary>
    public class RiftWorldsClientResponseSignal : Signal<int, byte[]>
    {
    }
}
