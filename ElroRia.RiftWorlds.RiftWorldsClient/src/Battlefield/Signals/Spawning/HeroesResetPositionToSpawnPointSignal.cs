/*
 * Parameterless signal type that sends heroes back to their spawn points.
 */
using ElroRia.RiftWorlds.Communication.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Battlefield.Signals.Spawning
{
    public class HeroesResetPositionToSpawnPointSignal : Signal
    {
    }
}
