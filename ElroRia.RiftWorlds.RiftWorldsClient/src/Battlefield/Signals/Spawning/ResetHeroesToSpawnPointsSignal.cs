/*
 * Parameterless signal type that carries no data; listeners react to the dispatch alone.
 */
using ElroRia.RiftWorlds.Communication.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Battlefield.Signals.Spawning
{
    public class ResetHeroesToSpawnPointsSignal : Signal
    {
    }
}
