/*
 * Wraps one daily highscore reward configuration. It exposes the configuration's name text id and
 * rank bounds, and resolves the reward once, in the constructor, through the reward configuration
 * service. IsPlayerRank asks the leaderboard service for the player's daily rank on every read and
 * tests it against the range. A missing rank comes back as -1, which falls outside any range whose
 * minimum is 0 or more.
 */
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.RiftWorldsClient.PvP.Service;
using ElroRia.RiftWorlds.RiftWorldsClient.PvP.Balancing.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.Reward.Balancing.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.Reward.Balancing.VOs;

namespace ElroRia.RiftWorlds.RiftWorldsClient.PvP.Entities
{
    public class PvPDailyRewardEntity
    {
        public RewardConfigurationVO Reward { get; private set; }

        public string NameTextId
        {
            get { return Configuration.NameTextId; }
        }

        public int MinimalRank
        {
            get { return Configuration.MinimalRank; }
        }

        public int MaximalRank
        {
            get { return Configuration.MaximalRank; }
        }

        public bool IsPlayerRank
        {
            get
            {
                PvPLeaderboardService pvPLeaderboardService = ServiceRegistry.Get<PvPLeaderboardService>();

                int playerRank = pvPLeaderboardService.GetPlayerRank();
                return IsRankInRange(playerRank);
            }
        }

        internal DailyHighscoreRewardConfigurationVO Configuration { get; private set; }

        internal PvPDailyRewardEntity(DailyHighscoreRewardConfigurationVO configuration)
        {
            Configuration = configuration;
            // Reward is looked up only here, and its private setter means the reference is never
            // replaced afterwards.
            Reward = ServiceRegistry.Get<RewardConfigurationService>().GetRewardById(Configuration.RewardId);   
        }

        internal bool IsRankInRange(int rank)
        {
            // Both bounds are inclusive. With MinimalRank 4 and MaximalRank 10, ranks 4 and 10
            // match and rank 11 does not.
            return (rank >= MinimalRank && rank <= MaximalRank);
        }
    }
}
