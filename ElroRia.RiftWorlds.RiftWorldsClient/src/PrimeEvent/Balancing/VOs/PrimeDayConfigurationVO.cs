/*
 * Serializable balancing row for a prime day offer, each field filled from the spreadsheet column
 * named in its attribute.
 */
namespace ElroRia.RiftWorlds.RiftWorldsClient.PrimeEvent.Balancing.VOs {
	using System;

	using ElroRia.RiftWorlds.GeneralUtilities.Helpers;

	using ElroRia.RiftWorlds.RiftWorldsClient.Balancing.Helpers;
	using ElroRia.RiftWorlds.RiftWorldsClient.Balancing.VOs;

	[Serializable]
	public class PrimeDayConfigurationVO : BaseConfigurationVO {
		[SpreadsheetCell("bonusPercentage"), NumberValidator(1)]
		public Int32 BonusPercentage;

		[SpreadsheetCell("requiredHC"), NumberValidator(1)]
		public Int32 RequiredHardCurrencyAmount;

		[SpreadsheetCell("maxBuyAmount"), NumberValidator(1)]
		public Int32 MaximalBuyAmount;

		/// <summary>
		/// Unlike the three fields above, it carries no NumberValidator.
		/// </summary>
		[SpreadsheetCell("rewardId")]
		public Int32 RewardId;
	}
}
