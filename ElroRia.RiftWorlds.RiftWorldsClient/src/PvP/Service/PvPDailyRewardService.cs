/*
 * Builds daily reward entities from the configuration service on first use, one per reward
 * configuration and in the same order, and then keeps them. It returns that list and finds the
 * index of the entry whose rank range holds the player's leaderboard rank.
 */
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.RiftWorldsClient.PvP.Balancing.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.PvP.Entities;
using System.Collections.Generic;
using ElroRia.RiftWorlds.GeneralUtilities.Collections.api;

namespace ElroRia.RiftWorlds.RiftWorldsClient.PvP.Service
{
    public class PvPDailyRewardService : BaseService
    {
        private PvPConfigurationService configurationService;

        /// <summary>
        /// Null until the first call that needs it; once built, it is never rebuilt.
        /// </summary>
        private PvPDailyRewardEntity[] dailyRewards;

        internal PvPDailyRewardService(PvPConfigurationService configurationService)
        {
            this.configurationService = configurationService;
        }

        /// <summary>
        /// Returns the cached array itself, typed as IList.
        /// </summary>
        public IList<PvPDailyRewardEntity> GetDailyRewards()
        {
            return GetOrCreateDailyRewards();
        }

        /// <summary>
        /// Builds dailyRewards on first use if needed, then reads it.
        /// </summary>
        public int  GetPlayerRankIndex()
        {
            int playerRank = ServiceRegistry.Get<PvPLeaderboardService>().GetPlayerRank();
            // The return value is ignored; the call only makes sure dailyRewards is filled before
            // the loop reads it.
            GetOrCreateDailyRewards();
            // The first entry whose range holds the rank wins. For example, with ranges 1–10 and
            // 11–100, rank 50 gives 1.
            for (int i = 0; i < dailyRewards.Length; i++)
            {
                if (dailyRewards[i].IsRankInRange(playerRank))
                {
                    return i;
                }
            }
            // Returns 0 both when no range matches and when there are no rewards, which callers
            // cannot tell apart from a match on the first entry.
            return 0;
        }

        private PvPDailyRewardEntity[] GetOrCreateDailyRewards()
        {
            if (dailyRewards == null)
            {
                IReadyOnlyList<Balancing.VOs.DailyHighscoreRewardConfigurationVO> rewardConfigurations = configurationService.GetDailyRewards();
                dailyRewards = new PvPDailyRewardEntity[rewardConfigurations.Count];
                for (int i = 0; i < rewardConfigurations.Count; i++)
                {
                    Balancing.VOs.DailyHighscoreRewardConfigurationVO rewardConfiguration = rewardConfigurations[i];
                    dailyRewards[i] = new PvPDailyRewardEntity(rewardConfiguration);
                }
            }
            return dailyRewards;
        }
    }
}
