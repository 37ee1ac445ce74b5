/*
 * Serializable row giving, per star level and effect type, the integer range for each per-level
 * increase.
 */
using System;
using ElroRia.RiftWorlds.GeneralUtilities.Helpers;
namespace ElroRia.RiftWorlds.RiftWorldsClient.Balancing.VOs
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
