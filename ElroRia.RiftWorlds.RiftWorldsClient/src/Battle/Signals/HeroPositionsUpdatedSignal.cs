/*
 * Parameterless signal that ResetHeroesToSpawnPointsCommand dispatches after moving heroes.
 */
using ElroRia.RiftWorlds.Communication.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Battle.Signals
{
    public class HeroPositionsUpdatedSignal : Signal
    {
    }
}
