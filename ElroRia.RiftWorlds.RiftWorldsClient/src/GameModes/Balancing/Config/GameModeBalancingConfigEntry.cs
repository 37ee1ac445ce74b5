/*
 * Registers BattleZoneService with the service registry during the configuration service binding
 * step of game setup.
 */
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Config;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Balancing.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.GameModes.Balancing.Services;

namespace ElroRia.RiftWorlds.RiftWorldsClient.GameModes.Balancing.Config
{
	internal class GameModeBalancingConfigEntry : GameConfigEntry
	{
		public override void SetupConfigurationServiceBindings()
		{
			ServiceRegistry.Bind(new BattleZoneService());
		}
	}
}
