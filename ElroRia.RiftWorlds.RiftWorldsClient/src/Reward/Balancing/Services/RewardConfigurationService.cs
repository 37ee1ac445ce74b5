/*
 * Loads all reward configurations once, at construction, into a dictionary keyed by Id. Lookups
 * read only that dictionary. An unknown id falls back to RewardConfigurationVO.Empty instead of
 * throwing or returning null.
 */
using System.Collections.Generic;
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.RiftWorldsClient.Reward.Balancing.Services.External.api;
using ElroRia.RiftWorlds.RiftWorldsClient.Reward.Balancing.VOs;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.GeneralUtilities.Logging;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Reward.Balancing.Services
{
    public class RewardConfigurationService : BaseService
    {
        private Dictionary<int, RewardConfigurationVO> rewardConfigurations;

        public RewardConfigurationService()
        {
            this.rewardConfigurations = new Dictionary<int, RewardConfigurationVO>();
            RewardConfigurationVO[] rewardVOs = ExternalDependenciesRegistry.Get<IRewardConfigurationProvider>().LoadRewardConfigurations();

            for (int i = 0, count = rewardVOs.Length; i < count; ++i)
            {
                // Dictionary.Add throws on a duplicate Id, so the provider's rewards must have
                // unique ids or construction fails.
                this.rewardConfigurations.Add(rewardVOs[i].Id, rewardVOs[i]);
            }
        }

        public RewardConfigurationVO GetRewardById(int rewardId) 
        {
            RewardConfigurationVO rewardConfigurationVO;
            if (!this.rewardConfigurations.TryGetValue(rewardId, out rewardConfigurationVO))
            {
                Log.Warning(LogCategory.Data, 1, string.Format("[RewardConfigurationService] No reward configuration found for id '{0}'!", rewardId));
                // The miss logs only a warning, and the caller receives Empty and can carry on.
                rewardConfigurationVO = RewardConfigurationVO.Empty;
            }

            return rewardConfigurationVO;
        }
    }
}
