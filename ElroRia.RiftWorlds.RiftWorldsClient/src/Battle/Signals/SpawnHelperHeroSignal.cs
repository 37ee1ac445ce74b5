/*
 * Declares a signal carrying a battle entity configuration, the same type SpawnHelperHeroCommand
 * receives.
 */
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.Balancing.VOs;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Battle.Signals
{
	public class SpawnHelperHeroSignal : Signal<BattleEntityConfigurationVO>
	{
	}
}
