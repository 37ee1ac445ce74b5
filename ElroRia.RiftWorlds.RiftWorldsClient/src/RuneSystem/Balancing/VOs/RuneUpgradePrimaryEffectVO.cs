/*
 * Serializable rune upgrade row that gives, for a star level and effect type id, a float increase
 * per level and a float final increase.
 */
using System;
using ElroRia.RiftWorlds.GeneralUtilities.Helpers;

namespace ElroRia.RiftWorlds.RiftWorldsClient.RuneSystem.Balancing.VOs
{
    [Serializable]
    public class RuneUpgradePrimaryEffectVO
    {
        [SpreadsheetCell("starLevel")]
        public int StarLevel;
        [SpreadsheetCell("effectTypeId")]
        public int EffectTypeId;
        [SpreadsheetCell("increasePerLevel")]
        public float IncreasePerLevel;
        [SpreadsheetCell("finalIncrease")]
        public float FinalIncrease;
    }
}
