/*
 * Implements IRewardConfigurationProvider without a data source. Each load returns a new empty
 * array, so callers get zero reward configurations rather than null.
 */
using ElroRia.RiftWorlds.Communication.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.Reward.Balancing.Services.External.api;
using ElroRia.RiftWorlds.RiftWorldsClient.Reward.Balancing.VOs;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Reward.Balancing.Services.External.impl
{
    public class DummyRewardConfigurationProvider : ExternalService, IRewardConfigurationProvider
    {
        public RewardConfigurationVO[] LoadRewardConfigurations()
        {
            return new RewardConfigurationVO[0];
        }
    }
}
