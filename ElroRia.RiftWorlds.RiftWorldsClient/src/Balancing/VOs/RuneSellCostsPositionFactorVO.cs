/*
 * Serializable row of a rune type id and a float factor, read from spreadsheet columns.
 */
using System;
using ElroRia.RiftWorlds.GeneralUtilities.Helpers;
namespace ElroRia.RiftWorlds.RiftWorldsClient.Balancing.VOs
{
	[Serializable]
	public class RuneSellCostsPositionFactorVO : BaseConfigurationVO
	{
		[SpreadsheetCell("runeTypeId")]
		public int RuneTypeId;

		[SpreadsheetCell("factor")]
		public float Factor;
	}
}
