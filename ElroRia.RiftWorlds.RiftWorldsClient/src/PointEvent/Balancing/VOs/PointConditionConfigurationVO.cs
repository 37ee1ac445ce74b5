/*
 * Serializable description of one point-earning action read from spreadsheet columns: a quest
 * condition type and parameter, the number of repetitions and the points it grants.
 */
using System;
using Com.Elroria.Riftworlds.Protobuf.Data.Quests;
using ElroRia.RiftWorlds.GeneralUtilities.Helpers;
using ElroRia.RiftWorlds.RiftWorldsClient.Balancing.Helpers;


namespace ElroRia.RiftWorlds.RiftWorldsClient.PointEvent.Balancing.VOs
{
	[Serializable]
	public class PointConditionConfigurationVO : IComparable<PointConditionConfigurationVO>
	{
		#region spreadsheet columns
		[SpreadsheetCell("conditionType")]
		public QuestConditionTypes ConditionType;
		
		[SpreadsheetCell("conditionParameter")]
		public int ConditionParameter;
		
		[SpreadsheetCell("conditionRepetitions")]
		[NumberValidator(1)]
		public int ConditionRepetitions;

		[SpreadsheetCell("points")]
		[NumberValidator(1)]
		public int Points;

		#endregion spreadsheet columns

		/// <summary>
		/// Ordering uses Points alone, ascending, so two actions worth the same points compare as
		/// equal whatever their condition.
		/// </summary>
		public int CompareTo(PointConditionConfigurationVO other)
		{
			return Points.CompareTo(other.Points);
		}
	}
}
