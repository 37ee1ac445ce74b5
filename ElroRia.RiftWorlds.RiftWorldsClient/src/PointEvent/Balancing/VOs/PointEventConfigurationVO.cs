/*
 * Extends EventConfigurationVO with the actions column, a list of point conditions that starts
 * empty and is read by PointEventConfigurationService.
 */
using System;
using System.Collections.Generic;

using ElroRia.RiftWorlds.GeneralUtilities.Helpers;

namespace ElroRia.RiftWorlds.RiftWorldsClient.PointEvent.Balancing.VOs
{
	[Serializable]
	public class PointEventConfigurationVO : EventConfigurationVO
	{
		#region spreadsheet columns
		[SpreadsheetCell("actions")]
		public List<PointConditionConfigurationVO> Actions = new List<PointConditionConfigurationVO>();
		#endregion spreadsheet columns
	}
}
