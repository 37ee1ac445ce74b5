/*
 * Serializable pairing of a required progress value with a reward id, read from spreadsheet
 * columns. Instances sort by RequiredProgress in ascending order, so 100 comes before 250.
 */
using System;
using ElroRia.RiftWorlds.GeneralUtilities.Helpers;

namespace ElroRia.RiftWorlds.RiftWorldsClient.PointEvent.Balancing.VOs
{
	[Serializable]
	public class ProgressRewardConfigurationVO : IComparable<ProgressRewardConfigurationVO>
	{
		#region spreadsheet columns
		[SpreadsheetCell("requiredProgress")]
		public int RequiredProgress;

		[SpreadsheetCell("rewardId")]
		public int RewardId;

		#endregion spreadsheet columns

		public int CompareTo(ProgressRewardConfigurationVO other)
		{
			return RequiredProgress.CompareTo(other.RequiredProgress);
		}
	}
}
