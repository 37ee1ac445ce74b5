/*
 * Relogin signal type that carries no payload and adds no members to Signal.
 */
using ElroRia.RiftWorlds.Communication.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.NetworkReliability.Signals.Relogin
{ 
    public class ReloginSignal : Signal 
    {

    }
}
