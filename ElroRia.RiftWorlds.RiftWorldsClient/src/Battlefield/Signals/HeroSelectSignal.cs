/*
 * Signal type whose single payload is an int for its listeners.
 */
using ElroRia.RiftWorlds.Communication.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Battlefield.Signals
{
    public class HeroSelectSignal : Signal <int>
    {
    }
}
