/*
 * Holds one shop package row read from a balancing spreadsheet, with each field bound to a named
 * column. GetCostVO turns the two price columns into the CostVO shape that price checks work on.
 */
using ElroRia.RiftWorlds.GeneralUtilities.Helpers;
using ElroRia.RiftWorlds.RiftWorldsClient.Balancing.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.Resource.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.Shop.Helpers;
using ElroRia.RiftWorlds.RiftWorldsClient.Shop.VOs;
using System;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Shop.Balancing.VOs
{
    [Serializable]
    public class ShopPackageConfigurationVO : BaseConfigurationVO
    {
        [SpreadsheetCell("name")]
        public string Name;

        [SpreadsheetCell("priceHardCurrency")]
        public int HardCurrencyCost;

        [SpreadsheetCell("priceSoftCurrency")]
        public int SoftCurrencyCost;

        [SpreadsheetCell("rewardId")]
        public int RewardId;

        [SpreadsheetCell("type")]
        public ShopPackageTypes Type;

        /// <summary>
        /// Builds a new CostVO on each call and copies both amounts as they are, so a zero price
        /// column stays zero in the result.
        /// </summary>
        public CostVO GetCostVO()
        {
            CostVO price = new CostVO()
            {
                Currency = new CurrencyVO()
                {
                    HardCurrencyAmount = HardCurrencyCost,
                    SoftCurrencyAmount = SoftCurrencyCost
                }
            };

            return price;
        }
    }
}
