/*
 * Builds a BattleLocationEntity for each location configuration from the provider at construction.
 * It serves them by Id, or all together as a read-only array snapshot.
 */
using System.Collections.Generic;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Balancing.Entities;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Balancing.Entities.api;
using ElroRia.RiftWorlds.RiftWorldsClient.Battlefield.Services.External.api;
using ElroRia.RiftWorlds.RiftWorldsClient.Battlefield.VOs;
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.GeneralUtilities.Collections.Extensions;
using ElroRia.RiftWorlds.GeneralUtilities.Collections.api;
using ElroRia.RiftWorlds.GeneralUtilities.Logging;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Battlefield.Services
{
	public class BattleLocationService : BaseService
	{
		/// <summary>
		/// Shared fallback returned for unknown ids, so callers get a non-null entity and can
		/// compare against this single instance.
		/// </summary>
		public static readonly IBattleLocationEntity InvalidLocation = new InvalidBattleLocationEntity();

		private readonly Dictionary<int, IBattleLocationEntity> battleLocations;

		public BattleLocationService()
		{
			this.battleLocations = new Dictionary<int, IBattleLocationEntity>();

			BattleLocationConfigurationVO[] locationVOs = ExternalDependenciesRegistry.Get<IBattleLocationConfigurationProvider>().LoadBattleLocations();

			for (int i = 0, count = locationVOs.Length; i < count; ++i)
			{
				// Dictionary.Add throws on a duplicate Id, so repeated ids in the provider data
				// make construction fail.
				this.battleLocations.Add(locationVOs[i].Id, new BattleLocationEntity(locationVOs[i]));
			}
		}

		public IBattleLocationEntity GetBattleLocation(int locationId)
		{
			IBattleLocationEntity battleLocation;
			// An unknown id logs only a warning and returns InvalidLocation, never null.
			if (!this.battleLocations.TryGetValue(locationId, out battleLocation))
			{
				Log.Warning(LogCategory.Data, 1, string.Format("[BattleLocationConfigurationService] No location configuration found for id '{0}'!", locationId));
				battleLocation = InvalidLocation;
			}

			return battleLocation;
		}

		public IReadyOnlyList<IBattleLocationEntity> GetAllLocations()
		{
			// Each call allocates a new array, and its order follows the dictionary's enumeration
			// order, which is not guaranteed to match load order.
			IBattleLocationEntity[] locations = new IBattleLocationEntity[this.battleLocations.Count];
			this.battleLocations.Values.CopyTo(locations, 0);

			return locations.AsReadOnly();
		}
	}
}
