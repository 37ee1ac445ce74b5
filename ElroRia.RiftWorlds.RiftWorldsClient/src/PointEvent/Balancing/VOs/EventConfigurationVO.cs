/*
 * Serializable base for event balancing data. Each field in the spreadsheet region is bound to its
 * named column through SpreadsheetCell, and PointEventConfigurationVO extends it with the actions
 * column.
 */
using System;
using System.Collections.Generic;

using ElroRia.RiftWorlds.RiftWorldsClient.Balancing.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.Reward.Balancing.VOs;
using ElroRia.RiftWorlds.GeneralUtilities.Helpers;
using ElroRia.RiftWorlds.GeneralUtilities.Collections.api;

namespace ElroRia.RiftWorlds.RiftWorldsClient.PointEvent.Balancing.VOs
{
	[Serializable]
	public class EventConfigurationVO : BaseConfigurationVO
	{
		#region spreadsheet columns
		[SpreadsheetCell("eventTitle")]
		public string EventTitle;

		[SpreadsheetCell("eventDescription")]
		public string EventDescription;

		/// <summary>
		/// The list fields start out as empty lists rather than null.
		/// </summary>
		[SpreadsheetCell("event.rules")]
		public List<string> Rules = new List<string>();

		[SpreadsheetCell("postEventLifetime")]
		public int PostEventLifetime;
		
		[SpreadsheetCell("rankingRewards")]
		public List<HighscoreRewardConfigurationVO> RankingRewards = new List<HighscoreRewardConfigurationVO>();

		[SpreadsheetCell("progressRewards")]
		public List<ProgressRewardConfigurationVO> ProgressRewards = new List<ProgressRewardConfigurationVO>();
		#endregion spreadsheet columns
		/// <summary>
		/// Conditions sits outside the spreadsheet region and has no SpreadsheetCell attribute; it
		/// is virtual and has a public setter.
		/// </summary>
		public virtual IReadyOnlyList<string> Conditions { get; set; }
	}
}
