/*
 * Serializable rune drop row: rune type, set, minimum stars and minimum secondary effect amount,
 * each read from its named spreadsheet column.
 */
using System;
using ElroRia.RiftWorlds.GeneralUtilities.Helpers;
namespace ElroRia.RiftWorlds.RiftWorldsClient.Balancing.VOs
{
	[Serializable]
	public class RuneDropConfigVO : BaseConfigurationVO
	{
		[SpreadsheetCell("runeTypeId")]
		public int RuneTypeId;

		[SpreadsheetCell("runeSetId")]
		public int RuneSetId;

		[SpreadsheetCell("minStars")]
		public int MinStars;

		[SpreadsheetCell("secondaryEffectMinAmount")]
		public int SecondaryEffectMinAmount;
	}
}
