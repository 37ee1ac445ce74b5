/*
 * Serves PvP balancing values from a provider fetched from ExternalDependenciesRegistry. Arena
 * lookups pass straight to the base world configuration. A zone id becomes a prefab path by
 * mapping its zone's World to a folder name under a fixed prefix.
 */
using Com.Elroria.Riftworlds.Protobuf.Data.Gamedata;
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.GeneralUtilities.Logging;
using ElroRia.RiftWorlds.RiftWorldsClient.Balancing.Services.External.api;
using ElroRia.RiftWorlds.RiftWorldsClient.Balancing.VOs;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Balancing.Services
{
	public class PvPConfigurationService : BaseBattleConfigurationService<IPvPConfigurationProvider>
	{
		/// <summary>
		/// Fetched anew from the provider on every read; nothing is cached here.
		/// </summary>
		private PvPConfigurationVO pvpConfiguration => ExternalDependenciesRegistry.Get<IPvPConfigurationProvider>().GetPvPConfiguration();

		public int GetHardCurrencyBattleCost()
		{
			return pvpConfiguration.HardCurrencyBattleCost;
		}

		public WorldConfigurationVO GetArenaConfiguration(Worlds world)
		{
			return base.GetWorldConfiguration(world);
		}

		public string GetWorldPrefabPathForZoneId(int zoneId)
		{
			var zoneConfiguration = base.GetZoneConfiguration(zoneId);
			string arg = "";
			switch(zoneConfiguration.World)
			{
				case Worlds.Forest:
					arg = "ForestWorld";
					break;
				case Worlds.Ice:
					arg = "IceWorld";
					break;
				case Worlds.Orc:
					arg = "OrcWorld";
					break;
				case Worlds.Air:
					arg = "SkyWorld";
					break;
				case Worlds.Fire:
					arg = "FireWorld";
					break;
				// Any other world only logs an error; arg stays empty, so the caller gets the bare
				// prefix "Prefabs/MetaLoop/Worlds/".
				default:
					Log.Error(LogCategory.User, 1, $"[PvPConfigurationService] Zone {zoneId} has the invalid world type {zoneConfiguration.World}");
					break;
			}
			return "Prefabs/MetaLoop/Worlds/" + arg;
		}
	}
}
