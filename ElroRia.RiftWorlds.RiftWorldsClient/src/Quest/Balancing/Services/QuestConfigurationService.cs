using System.Collections.Generic;
using Com.Elroria.Riftworlds.Protobuf.Data.Quests;
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.GeneralUtilities.Logging;
using ElroRia.RiftWorlds.GeneralUtilities.Utilities;
using ElroRia.RiftWorlds.RiftWorldsClient.Quest.Balancing.Services.External.api;
using ElroRia.RiftWorlds.RiftWorldsClient.Quest.Balancing.VOs;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Quest.Balancing.Services
{
    /// <summary>
    /// The service class providing methods for retrieving balancing particular to the "Quest" system.
    /// </summary>
    public class QuestConfigurationService : BaseService
    {
        /// <summary>
        /// Holds all configured <see cref="QuestConfigurationVO"/>.
        /// </summary>
        private Dictionary<int, QuestConfigurationVO> questConfigurations => ExternalDependenciesRegistry.Get<IQuestConfigurationProvider>().GetQuestConfigurations();

        /// <summary>
        /// Returns the quest configuration corresponding to the given questId.
        /// </summary>
        public QuestConfigurationVO GetQuest(int questId)
        {
            // Every access to questConfigurations asks the provider again, so the map is fetched
            // once per call.
            QuestConfigurationVO quest = null;
            if (!questConfigurations.TryGetValue(questId, out quest))
            {
                Log.Error(LogCategory.Services, 1, $"[QuestConfigurationService] Could not find configuration for quest '{questId}'");

                // An unknown id yields a placeholder carrying the requested id, so callers never
                // receive null, but its type and condition mark it as unknown.
                quest = new QuestConfigurationVO { Type = QuestTypes.Unknown, Name = "Unknown", Description = "Unkown quest", Id = questId, ConditionType = QuestConditionTypes.NoneConditionType };
            }
            return quest;
        }
    }
}
