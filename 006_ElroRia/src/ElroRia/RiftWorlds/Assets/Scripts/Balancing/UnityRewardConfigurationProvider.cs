using ElroRia.RiftWorlds.Assets.Scripts.Config;
using ElroRia.RiftWorlds.RiftWorldsClient.Reward.Balancing.Services.External.api;
using ElroRia.RiftWorlds.RiftWorldsClient.Reward.Balancing.VOs;

namespace ElroRia.RiftWorlds.Assets.Scripts.Balancing
{
    public class UnityRewardConfigurationProvider : UnityConfigurationProvider<RewardConfigurationsSO>, IRewardConfigurationProvider
    {
        public const string RewardConfigurationPath = "Configuration/Reward/RewardConfiguration";

        public UnityRewardConfigurationProvider() : base(RewardConfigurationPath)
        {
        }

        public RewardConfigurationVO[] LoadRewardConfigurations()
        {
            return Asset.Rewards;
        }
    }
}
