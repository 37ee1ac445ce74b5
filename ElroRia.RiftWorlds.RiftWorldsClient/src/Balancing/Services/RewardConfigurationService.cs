/*
 * Holds reward configurations in a map keyed by id, filled once in the constructor from the
 * registered reward provider. Dictionary.Add throws on a duplicate id, so the provider's data must
 * have unique ids. An unknown id throws, unlike the null-returning hero lookup.
 */
using System;
using System.Collections.Generic;
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.RiftWorldsClient.Balancing.Services.External.api;
using ElroRia.RiftWorlds.RiftWorldsClient.Balancing.VOs;
namespace ElroRia.RiftWorlds.RiftWorldsClient.Balancing.Services
{
	public class RewardConfigurationService : BaseService
	{
		private Dictionary<int, RewardConfigurationVO> rewardConfigurations;

		public RewardConfigurationService()
		{
			rewardConfigurations = new Dictionary<int, RewardConfigurationVO>();
			foreach (RewardConfigurationVO item in ExternalDependenciesRegistry.Get<IRewardConfigurationProvider>().LoadRewardConfigurations())
			{
				rewardConfigurations.Add(item.Id, item);
			}
		}

		public RewardConfigurationVO GetRewardById(int rewardId)
		{
			RewardConfigurationVO value;
			if (rewardConfigurations.TryGetValue(rewardId, out value))
			{
				return value;
			}
			throw new Exception($"[RewardConfigurationService] No reward configuration found for id '{rewardId}'!");
		}
	}
}
