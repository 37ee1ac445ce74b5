/*
 * Spreadsheet-backed reward row mapping a rank range, from the minRank and maxRank columns, to a
 * reward id, sortable by that range.
 */
using System;
using ElroRia.RiftWorlds.GeneralUtilities.Helpers;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Reward.Balancing.VOs
{
    [Serializable]
    public class HighscoreRewardConfigurationVO : IComparable<HighscoreRewardConfigurationVO>
    {
        [SpreadsheetCell("minRank")]
        public int MinimalRank;
        [SpreadsheetCell("maxRank")]
        public int MaximalRank;
        [SpreadsheetCell("rewardId")]
        public int RewardId;

        /// <summary>
        /// Orders by MinimalRank, then by MaximalRank on ties, so ranges 1-5 and 1-10 sort with 1-5
        /// first. A null other throws.
        /// </summary>
        public int CompareTo(HighscoreRewardConfigurationVO other)
        {
            int compAtMin = MinimalRank.CompareTo(other.MinimalRank);
            if (compAtMin == 0)
            {
                return MaximalRank.CompareTo(other.MaximalRank);
            }

            return compAtMin;
        }
    }
}
