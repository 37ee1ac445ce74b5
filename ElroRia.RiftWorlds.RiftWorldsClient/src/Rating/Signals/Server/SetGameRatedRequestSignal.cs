/*
 * Declares a signal that carries no payload.
 */
using ElroRia.RiftWorlds.Communication.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Rating.Signals.Server
{
    public class SetGameRatedRequestSignal : Signal
    {
    }
}
