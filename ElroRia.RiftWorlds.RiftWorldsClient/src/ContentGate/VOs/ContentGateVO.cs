/*
 * One content gate row, mapped from spreadsheet columns of the same names: the gated type, the
 * required player level and the error text key.
 */
using System;
using ElroRia.RiftWorlds.GeneralUtilities.Helpers;
using ElroRia.RiftWorlds.RiftWorldsClient.ContentGate.Helpers;

namespace ElroRia.RiftWorlds.RiftWorldsClient.ContentGate.VOs
{
	[Serializable]
	public class ContentGateVO
	{
		[SpreadsheetCell("Type")]
		public ContentGateTypes Type;

		[SpreadsheetCell("UnlockLevel")]
		public int UnlockLevel;
		
		[SpreadsheetCell("UnlockLevelError")]
		public string UnlockLevelError;
	}
}
