/*
 * Declares the contract for loading every reward configuration record as one array.
 */
using ElroRia.RiftWorlds.RiftWorldsClient.Balancing.VOs;


namespace ElroRia.RiftWorlds.RiftWorldsClient.Balancing.Services.External.api
{
	public interface IRewardConfigurationProvider
	{
		RewardConfigurationVO[] LoadRewardConfigurations();
	}
}
