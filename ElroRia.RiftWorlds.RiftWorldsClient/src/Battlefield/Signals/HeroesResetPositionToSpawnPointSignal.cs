/*
 * Parameterless signal type; dispatching it sends no data to listeners.
 */
using ElroRia.RiftWorlds.Communication.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Battlefield.Signals
{
    public class HeroesResetPositionToSpawnPointSignal : Signal
    {
    }
}
