/*
 * Serializable balancing row for one player level. PlayerProgressionConfigurationService reads
 * RequiredXp as the threshold for reaching this level.
 */
using System;
using ElroRia.RiftWorlds.GeneralUtilities.Helpers;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Player.Balancing.VOs
{
    [Serializable]
    public class PlayerLevelConfigurationVO
    {
        [SpreadsheetCell("level")]
        public int Level = 0;

        [SpreadsheetCell("requiredXp")]
        public int RequiredXp = 0;

        [SpreadsheetCell("rewardId")]
        public int RewardId = 0;
    }
}
