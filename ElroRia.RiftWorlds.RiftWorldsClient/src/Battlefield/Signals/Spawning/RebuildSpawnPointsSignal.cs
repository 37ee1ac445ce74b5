/*
 * Parameterless signal type that asks for the spawn points to be rebuilt.
 */
using ElroRia.RiftWorlds.Communication.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Battlefield.Signals.Spawning
{
    public class RebuildSpawnPointsSignal : Signal{}
}
