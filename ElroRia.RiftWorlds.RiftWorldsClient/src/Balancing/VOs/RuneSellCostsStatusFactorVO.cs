/*
 * Serializable row giving, per status id, separate float factors for innate and non-innate cases.
 */
using System;
using ElroRia.RiftWorlds.GeneralUtilities.Helpers;
namespace ElroRia.RiftWorlds.RiftWorldsClient.Balancing.VOs
{
	[Serializable]
	public class RuneSellCostsStatusFactorVO : BaseConfigurationVO
	{
		[SpreadsheetCell("statusId")]
		public int StatusId;

		[SpreadsheetCell("notInnateFactor")]
		public float NotInnateFactor;

		[SpreadsheetCell("innateFactor")]
		public float InnateFactor;
	}
}
