/*
 * Declares the signal whose BattleEntityConfigurationVO payload SpawnHelperHeroCommand takes.
 */
using ElroRia.RiftWorlds.Communication.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.Balancing.VOs;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Battlefield.Signals.Spawning
{
    public class SpawnHelperHeroSignal : Signal<BattleEntityConfigurationVO> { }
}
