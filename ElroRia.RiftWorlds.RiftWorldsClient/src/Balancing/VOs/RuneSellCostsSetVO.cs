/*
 * Serializable row mapping a rune set id to an integer base value.
 */
using System;
using ElroRia.RiftWorlds.GeneralUtilities.Helpers;
namespace ElroRia.RiftWorlds.RiftWorldsClient.Balancing.VOs
{
	[Serializable]
	public class RuneSellCostsSetVO : BaseConfigurationVO
	{
		[SpreadsheetCell("runeSetId")]
		public int RuneSetId;

		[SpreadsheetCell("baseValue")]
		public int BaseValue;
	}
}
