/*
 * Holds one battle's result: the player's rank before and after the battle, plus the reward. All
 * setters are internal, and every property starts as null.
 */
using ElroRia.RiftWorlds.RiftWorldsClient.Reward.VOs;

namespace ElroRia.RiftWorlds.RiftWorldsClient.PvP.VOs
{
    public class PvPBattleResultVO
    {
        public PvPRankVO CurrentPlayerRank { get; internal set; }
        public PvPRankVO PreviousPlayerRank { get; internal set; }
        public RewardVO Reward { get; internal set; }
    }
}
