/*
 * Serializable row giving, per star level and effect type, the per-level increase and the final
 * increase.
 */
using System;
using ElroRia.RiftWorlds.GeneralUtilities.Helpers;
namespace ElroRia.RiftWorlds.RiftWorldsClient.Balancing.VOs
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
