/*
 * Serializable rune upgrade row that gives, for a star level and effect type id, an integer
 * minimum and maximum increase per level.
 */
using System;
using ElroRia.RiftWorlds.GeneralUtilities.Helpers;

namespace ElroRia.RiftWorlds.RiftWorldsClient.RuneSystem.Balancing.VOs
{
    [Serializable]
    public class RuneUpgradeSecondaryEffectVO
    {
        [SpreadsheetCell("starLevel")]
        public int StarLevel;
        [SpreadsheetCell("effectTypeId")]
        public int EffectTypeId;
        [SpreadsheetCell("minIncreasePerLevel")]
        public int MinIncreasePerLevel;
        [SpreadsheetCell("maxIncreasePerLevel")]
        public int MaxIncreasePerLevel;
    }
}
