/*
 * Parameterless signal type; its listeners are called with no arguments.
 */
using ElroRia.RiftWorlds.Communication.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Battlefield.Signals
{
    public class RebuildSpawnPointsSignal : Signal
    {
        
    }
}
