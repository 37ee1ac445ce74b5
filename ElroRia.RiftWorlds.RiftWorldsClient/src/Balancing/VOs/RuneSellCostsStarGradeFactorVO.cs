/*
 * Serializable row mapping a star count to a float factor.
 */
using System;
using ElroRia.RiftWorlds.GeneralUtilities.Helpers;
namespace ElroRia.RiftWorlds.RiftWorldsClient.Balancing.VOs
{
	[Serializable]
	public class RuneSellCostsStarGradeFactorVO : BaseConfigurationVO
	{
		[SpreadsheetCell("stars")]
		public int Stars;

		[SpreadsheetCell("factor")]
		public float Factor;
	}
}
