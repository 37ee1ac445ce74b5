/*
 * Looks up quest configuration by id in the dictionary returned by the registered quest
 * configuration provider. A missing id is logged as an error and answered with a placeholder quest
 * of type Unknown instead of failing.
 */
using Com.Elroria.Riftworlds.Protobuf.Data.Quests;
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.GeneralUtilities.Logging;
using ElroRia.RiftWorlds.RiftWorldsClient.Balancing.Services.External.api;
using ElroRia.RiftWorlds.RiftWorldsClient.Balancing.VOs;
using System.Collections.Generic;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Balancing.Services
{
	public class QuestConfigurationService : BaseService
	{
		private Dictionary<int, QuestConfigurationVO> questConfigurations => ExternalDependenciesRegistry.Get<IQuestConfigurationProvider>().GetQuestConfigurations();

		public QuestConfigurationVO GetQuest(int questId)
		{
			QuestConfigurationVO value = null;
			if (!questConfigurations.TryGetValue(questId, out value))
			{
				Log.Error(LogCategory.User, 1, $"[QuestConfigurationService] Could not find configuration for quest '{questId}'");
				// A fresh placeholder is built on each miss and never stored, so repeated misses
				// for the same id log again every time; it keeps the requested id.
				value = new QuestConfigurationVO
				{
					Type = QuestTypes.Unknown,
					Name = "Unkonw",
					Description = "Unkown quest",
					Id = questId,
					ConditionType = QuestConditionTypes.NoneConditionType
				};
			}
			return value;
		}
	}
}
