/*
 * Serializable configuration row for a shop package. Its fields carry SpreadsheetCell keys, and it
 * can turn its two prices into a CostVO.
 */
using ElroRia.RiftWorlds.RiftWorldsClient.Balancing.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.Shop.Helpers;
using ElroRia.RiftWorlds.GeneralUtilities.Helpers;
using ElroRia.RiftWorlds.RiftWorldsClient.Resource.VOs;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Shop.VOs
{
	[System.Serializable]
	public class ShopPackageConfigurationVO : BaseConfigurationVO
	{
		[SpreadsheetCell("name")]
		public  string Name;

		[SpreadsheetCell("priceHardCurrency")]
		public int HardCurrencyCost;
		
		[SpreadsheetCell("priceSoftCurrency")]
		public int SoftCurrencyCost;
		
		[SpreadsheetCell("rewardId")]
		public int RewardId;
		
		[SpreadsheetCell("type")]
		public ShopPackageTypes Type;
		
		/// <summary>
		/// Builds a new CostVO on each call holding both the hard and the soft currency price, so
		/// callers may change it freely.
		/// </summary>
		public CostVO GetCostVO()
		{
			return new CostVO()
			{
				Currency = new CurrencyVO
				{
					HardCurrencyAmount = HardCurrencyCost,
					SoftCurrencyAmount = SoftCurrencyCost
				}
			};
		}
	}
}
