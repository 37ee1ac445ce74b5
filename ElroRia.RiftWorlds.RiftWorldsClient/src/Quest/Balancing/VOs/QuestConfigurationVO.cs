using System;
using Com.Elroria.Riftworlds.Protobuf.Data.Quests;
using ElroRia.RiftWorlds.Communication.Balancing;
using ElroRia.RiftWorlds.GeneralUtilities.Helpers;
using ElroRia.RiftWorlds.RiftWorldsClient.Balancing.Helpers;
using ElroRia.RiftWorlds.RiftWorldsClient.Balancing.VOs;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Quest.Balancing.VOs
{
    /// <summary>
    /// The balancing configuration of a single quest.
    /// </summary>
    [Serializable]
    public class QuestConfigurationVO : BaseConfigurationVO
    {
        /// <summary>
        /// Holds the quest type.
        /// </summary>
        [SpreadsheetCell("type")]
        public QuestTypes Type;
        
        /// <summary>
        /// Holds the translation text id for the "Name" property.
        /// </summary>
        [SpreadsheetCell("textIdName")]
        public string TextIdName;
        
        /// <summary>
        /// Holds the name of the quest.
        /// </summary>
        [SpreadsheetCell("name")]
        public string Name;

        /// <summary>
        /// Holds the translation text id for the "Description" property.
        /// </summary>
        [SpreadsheetCell("textIdDescription")]
        public string TextIdDescription;

        /// <summary>
        /// Holds the description of the quest.
        /// </summary>
        [SpreadsheetCell("description")]
        public string Description;
        
        /// <summary>
        /// Holds the rewardId.
        /// </summary>
        [SpreadsheetCell("RewardId")]
        public int RewardId;
        
        /// <summary>
        /// Holds the condition type.
        /// </summary>
        [SpreadsheetCell("conditionType")]
        public QuestConditionTypes ConditionType;
        
        /// <summary>
        /// Holds the condition parameter, e.g. the battle points to reach.
        /// </summary>
        [SpreadsheetCell("conditionParameter")] 
        public int ConditionParameter;
        
        /// <summary>
        /// Holds the condition repetitions.
        /// </summary>
        [SpreadsheetCell("conditionRepetitions")]
        [NumberValidator(1)]
        public int ConditionRepetitions;
    }
}
