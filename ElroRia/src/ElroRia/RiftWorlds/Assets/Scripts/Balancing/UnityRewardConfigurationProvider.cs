/*
 * Supplies reward configurations by loading the RewardConfigurationsSO asset at a fixed resource
 * path and returning its Rewards array.
 */
using ElroRia.RiftWorlds.Assets.Scripts.Config;
using ElroRia.RiftWorlds.Assets.Scripts.Helpers.Resources;
using ElroRia.RiftWorlds.Communication.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.Reward.Balancing.Services.External.api;
using ElroRia.RiftWorlds.RiftWorldsClient.Reward.Balancing.VOs;

namespace ElroRia.RiftWorlds.Assets.Scripts.Balancing
{
  public class UnityRewardConfigurationProvider : ExternalService, IRewardConfigurationProvider
  {
    public const string RewardConfigurationPath = "Configuration/Reward/RewardConfiguration";

    public RewardConfigurationVO[] LoadRewardConfigurations()
    {
      // Returns the asset's own array on each call; no copy or cache is made here.
      return ResourceManager.Get<RewardConfigurationsSO>(RewardConfigurationPath).Rewards;
    }
  }
}
