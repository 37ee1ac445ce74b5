/*
 * Serializable nested row of a reward table, holding a reward type, item id, probability, min and
 * max amount and a primary flag. RewardConfigurationVO turns each row into a reward entity.
 */
using System;
using Com.Elroria.Riftworlds.Protobuf.Data;
using Rewarddata = Com.Elroria.Riftworlds.Protobuf.Data.Rewarddata;
using ElroRia.RiftWorlds.GeneralUtilities.Helpers;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Reward.Balancing.VOs
{
    /// <summary>
    /// Defines a possible reward entry. Has no ID!
    /// </summary>
    [Serializable]
    public class PossibleRewardConfigurationVO
    {
        [SpreadsheetCell("type")]
        public Rewarddata.RewardTypes RewardType;
        [SpreadsheetCell("itemId")]
        public int ItemId;
        [SpreadsheetCell("probability")]
        public double Probability;
        /// <summary>
        /// RewardConfigurationVO reads only Min as the granted amount and never reads Max.
        /// </summary>
        [SpreadsheetCell("min")]
        public int Min;
        [SpreadsheetCell("max")]
        public int Max;

        [SpreadsheetCell("primary")]
        public bool IsPrimary;
    }
}
