/*
 * Reads reward configurations and picks out particular possible rewards: the hero XP gain amount
 * and the hero a reward grants. Both methods scan PossibleRewards in order and stop at the first
 * entry of the matching type.
 */
namespace ElroRia.RiftWorlds.RiftWorldsClient.Reward.Service
{
    using Balancing.Services;
    using Balancing.VOs;
    using Communication;
    using Entity.api;
    using Com.Elroria.Riftworlds.Protobuf.Data.Rewarddata;
    using RuneSystem.VOs;
    using VOs;

    public class RewardService : BaseService
    {
        public int GetXpGainFromReward(RewardConfigurationVO rewardConfig)
        {
            PossibleRewardConfigurationVO[] possibleRewardConfigurations = rewardConfig.PossibleRewards;
            for (int i = 0; i < possibleRewardConfigurations.Length; i++)
            {
                if (possibleRewardConfigurations[i].RewardType == RewardTypes.HeroXpGain)
                {
                    // The entry's Max is used as the XP value. A config with no HeroXpGain entry
                    // falls through and yields 0.
                    return possibleRewardConfigurations[i].Max;

                }
            }

            return 0;
        }

        public HeroRewardVO GetHeroFromReward(int rewardId)
        {
            // The config is fetched by id from RewardConfigurationService, so rewardId must name
            // an existing reward.
            RewardConfigurationVO rewardConfig = ServiceRegistry.Get<RewardConfigurationService>().GetRewardById(rewardId);
            PossibleRewardConfigurationVO[] possibleRewardConfigurations = rewardConfig.PossibleRewards;
            for (int i = 0; i < possibleRewardConfigurations.Length; i++)
            {
                if (possibleRewardConfigurations[i].RewardType == RewardTypes.Hero)
                {
                    // ItemId becomes the hero config id and Min becomes the star level. A config
                    // with no Hero entry returns null.
                    return new HeroRewardVO(possibleRewardConfigurations[i].ItemId, possibleRewardConfigurations[i].Min);
                }
            }
            return null;
        }
    }
}
