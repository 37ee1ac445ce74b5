/*
 * Serializable row mapping a rune star count to an integer cost.
 */
using System;
using ElroRia.RiftWorlds.GeneralUtilities.Helpers;
namespace ElroRia.RiftWorlds.RiftWorldsClient.Balancing.VOs
{
	[Serializable]
	public class RuneUnequipCostVO : BaseConfigurationVO
	{
		[SpreadsheetCell("stars")]
		public int Stars;

		[SpreadsheetCell("cost")]
		public int Cost;
	}
}
