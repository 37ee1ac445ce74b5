/*
 * Serializable row of prime day balancing values, each field tagged with the spreadsheet cell name
 * it maps to, and with bonus, required hard currency and maximal buy amount also carrying a number
 * validator.
 */
using ElroRia.RiftWorlds.GeneralUtilities.Helpers;
using ElroRia.RiftWorlds.RiftWorldsClient.Balancing.Helpers;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Balancing.VOs
{
    [System.Serializable]
    public class PrimeDayConfigurationVO : BaseConfigurationVO
    {
        [NumberValidator(1f)]
        [SpreadsheetCell("bonusPercentage")]
        public int BonusPercentage;

        [NumberValidator(1f)]
        [SpreadsheetCell("requiredHC")]
        public int RequiredHardCurrencyAmount;

        [SpreadsheetCell("maxBuyAmount")]
        [NumberValidator(1f)]
        public int MaximalBuyAmount;

        [SpreadsheetCell("rewardId")]
        public int RewardId;
    }
}
