/*
 * Holds one quest's configuration row, with each field tagged with the spreadsheet column it is
 * read from. QuestConfigurationService hands these out by id, and for unknown ids it builds one
 * with Type Unknown and NoneConditionType.
 */
using Com.Elroria.Riftworlds.Protobuf.Data.Quests;
using ElroRia.RiftWorlds.GeneralUtilities.Helpers;
using ElroRia.RiftWorlds.RiftWorldsClient.Balancing.Helpers;
using System;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Balancing.VOs
{
	[Serializable]
	public class QuestConfigurationVO : BaseConfigurationVO
	{
		[SpreadsheetCell("type")]
		public QuestTypes Type;
		[SpreadsheetCell("textIdName")]
		public string TextIdName;
		[SpreadsheetCell("name")]
		public string Name;
		[SpreadsheetCell("textIdDescription")]
		public string TextIdDescription;
		[SpreadsheetCell("description")]
		public string Description;
		[SpreadsheetCell("RewardId")]
		public int RewardId;
		[SpreadsheetCell("conditionType")]
		public QuestConditionTypes ConditionType;
		[SpreadsheetCell("conditionParameter")]
		public int ConditionParameter;
		/// <summary>
		/// This is the only field here that carries a validator in addition to its column tag.
		/// </summary>
		[NumberValidator(1f)]
		[SpreadsheetCell("conditionRepetitions")]
		public int ConditionRepetitions;
	}
}
