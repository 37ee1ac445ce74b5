/*
 * Serializable entry for one possible reward, with each field bound by name to a spreadsheet
 * column: type, item, probability, amount range and primary flag.
 */
using System;
using Com.Elroria.Riftworlds.Protobuf.Data.Rewarddata;
using ElroRia.RiftWorlds.GeneralUtilities.Helpers;
namespace ElroRia.RiftWorlds.RiftWorldsClient.Balancing.VOs
{
	[Serializable]
	public class PossibleRewardVO
	{
		[SpreadsheetCell("type")]
		public RewardTypes RewardType;

		[SpreadsheetCell("itemId")]
		public int ItemId;

		[SpreadsheetCell("probability")]
		public double Probability;

		[SpreadsheetCell("min")]
		public int Min;

		[SpreadsheetCell("max")]
		public int Max;

		[SpreadsheetCell("primary")]
		public bool IsPrimary;
	}
}
