/*
 * Daily highscore reward row that adds a display text id, read from the spreadsheet name column,
 * to the inherited rank range and reward id.
 */
using System;
using ElroRia.RiftWorlds.GeneralUtilities.Helpers;
using ElroRia.RiftWorlds.RiftWorldsClient.Reward.Balancing.VOs;

namespace ElroRia.RiftWorlds.RiftWorldsClient.PvP.Balancing.VOs
{
    [Serializable]
    public class DailyHighscoreRewardConfigurationVO : HighscoreRewardConfigurationVO
    {
        [SpreadsheetCell("name")]
        public string NameTextId;
        public override string ToString()
        {
            return string.Format("[Daily Reward] '{0}' (from {1} to {2})", NameTextId, MinimalRank, MaximalRank);
        }

        /// <summary>
        /// Fallback row spanning ranks 1 to int.MaxValue with RewardId -1, shared as one static
        /// instance.
        /// </summary>
        public static readonly DailyHighscoreRewardConfigurationVO Empty = new DailyHighscoreRewardConfigurationVO
        {
            MaximalRank = int.MaxValue,
            MinimalRank = 1,
            NameTextId = "Undefined",
            RewardId = -1
        };
    }
}
