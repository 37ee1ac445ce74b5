/*
 * Serializable reward configuration that lists the possible rewards and picks the primary one.
 */
using System;
using ElroRia.RiftWorlds.GeneralUtilities.Helpers;
using ElroRia.RiftWorlds.GeneralUtilities.Logging;
namespace ElroRia.RiftWorlds.RiftWorldsClient.Balancing.VOs
{
	[Serializable]
	public class RewardConfigurationVO : BaseConfigurationVO
	{
		[SpreadsheetCell("rewards")]
		public PossibleRewardVO[] PossibleRewards;

		/// <summary>
		/// Returns the first entry flagged primary. If none is flagged, it logs a warning and falls
		/// back to the first entry, or null when the array is empty.
		/// </summary>
		public PossibleRewardVO GetPrimaryReward()
		{
			for (int i = 0; i < PossibleRewards.Length; i++)
			{
				PossibleRewardVO possibleRewardVO = PossibleRewards[i];
				if (possibleRewardVO.IsPrimary)
				{
					return possibleRewardVO;
				}
			}
			Log.Warning(LogCategory.GENERAL, 1, "No primary reward defined");
			if (PossibleRewards.Length > 0)
			{
				return PossibleRewards[0];
			}
			return null;
		}
	}
}
