/*
 * Loads the reward configuration value objects, returned together as one array.
 */
using ElroRia.RiftWorlds.RiftWorldsClient.Reward.Balancing.VOs;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Reward.Balancing.Services.External.api
{
	public interface IRewardConfigurationProvider
	{
		RewardConfigurationVO[] LoadRewardConfigurations();
	}
}
