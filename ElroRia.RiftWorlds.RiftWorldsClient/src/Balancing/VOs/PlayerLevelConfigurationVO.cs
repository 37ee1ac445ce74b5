/*
 * Holds one player level's balancing row, read from the spreadsheet cells named on each field:
 * level, required XP and reward id.
 */
using System;

using ElroRia.RiftWorlds.GeneralUtilities.Helpers;
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Manage;


namespace ElroRia.RiftWorlds.RiftWorldsClient.Balancing.VOs
{
	[Serializable]
	public class PlayerLevelConfigurationVO
	{
		// Balancing sheet values
		[SpreadsheetCell("level")]
		public int Level;

		[SpreadsheetCell("requiredXp")]
		public int RequiredXp;

		[SpreadsheetCell("rewardId")]
		public int RewardId;
	}
}
