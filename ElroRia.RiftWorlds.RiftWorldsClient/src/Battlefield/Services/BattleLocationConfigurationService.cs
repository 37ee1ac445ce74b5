/*
 * Holds battle location configurations in a map keyed by id, loaded once in the constructor from
 * the registered battle location provider. A duplicate id makes Dictionary.Add throw during
 * construction. Single lookups throw on an unknown id, and the full listing returns a snapshot
 * copy.
 */
using System;
using System.Collections.Generic;
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Helpers;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.RiftWorldsClient.Battlefield.Services.External.api;
using ElroRia.RiftWorlds.RiftWorldsClient.Battlefield.VOs;
namespace ElroRia.RiftWorlds.RiftWorldsClient.Battlefield.Services
{
	public class BattleLocationConfigurationService : BaseService
	{
		private readonly Dictionary<int, BattleLocationConfigurationVO> battleLocations;

		public BattleLocationConfigurationService()
		{
			battleLocations = new Dictionary<int, BattleLocationConfigurationVO>();
			foreach (BattleLocationConfigurationVO item in ExternalDependenciesRegistry.Get<IBattleLocationConfigurationProvider>().LoadBattleLocations())
			{
				battleLocations.Add(item.Id, item);
			}
		}

		public BattleLocationConfigurationVO GetBattleLocationVO(int locationId)
		{
			BattleLocationConfigurationVO value;
			if (battleLocations.TryGetValue(locationId, out value))
			{
				return value;
			}
			throw new Exception($"[BattleLocationConfigurationService] No location configuration found for id '{locationId}'!");
		}

		public InternalList<BattleLocationConfigurationVO> GetAllConfigurations()
		{
			// Copying into a fresh array means later changes to the returned list do not touch the
			// map. The order follows the dictionary's value enumeration, which is not guaranteed.
			BattleLocationConfigurationVO[] array = new BattleLocationConfigurationVO[battleLocations.Count];
			battleLocations.Values.CopyTo(array, 0);
			return new InternalList<BattleLocationConfigurationVO>(array);
		}
	}
}
