/*
 * Builds localizable text ids for a quest's name and description from the quest's configuration.
 * Epic quests use the text ids stored in their configuration, while other quest types use ids
 * built from the config id. Both public methods first call InitializeServices, so the registry
 * lookups happen on first use rather than at construction.
 */
using Com.Elroria.Riftworlds.Protobuf.Data.Quests;
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.General.api;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.RiftWorldsClient.Localization.External;
using ElroRia.RiftWorlds.RiftWorldsClient.Localization.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.Quest.Balancing.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.Quest.Balancing.VOs;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Quest.Services
{
    public class QuestTextIdService : BaseService
    {
        /// <summary>
        /// Filled on the first call to InitializeServices and null until then.
        /// </summary>
        private QuestConfigurationService configurationService;
        private ILocalizationProvider localizationProvider;

        /// <summary>
        /// The name id is chosen by quest type: Epic, then Guide, then every other type.
        /// </summary>
        public LocalizableText LocalizeName(int configId)
        {
            InitializeServices();

            QuestConfigurationVO quest = configurationService.GetQuest(configId);

            if(quest.Type == QuestTypes.Epic)
            {
                return new LocalizableText(quest.TextIdName);
            }
            else if(quest.Type == QuestTypes.Guide)
            {
                return new LocalizableText("");
            }
            else
            {
                // Generated key for quest types other than Epic and Guide. For example, configId
                // 42 gives quest_name_42.
                return new LocalizableText("quest_name_"+configId);
            }
        }

        public LocalizableText LocalizeDescription(int configId)
        {
            InitializeServices();

            QuestConfigurationVO quest = configurationService.GetQuest(configId);
            if(quest.Type == QuestTypes.Epic)
            {
                // An Epic description receives the condition repetition count as a text argument.
                // For example, a count of 5 is passed as "5".
                return new LocalizableText(quest.TextIdDescription, quest.ConditionRepetitions.ToString());
            }
            else
            {
                // Every non-Epic type, Guide included, uses the generated key. For example,
                // configId 42 gives quest_description_42.
                return new LocalizableText("quest_description_"+configId);
            }
        }

        /// <summary>
        /// Each registry lookup runs once, and later calls reuse the cached references.
        /// </summary>
        private void InitializeServices()
        {
            if(configurationService == null)
            {
                configurationService = ServiceRegistry.Get<QuestConfigurationService>();
            }
            if(localizationProvider == null)
            {
                localizationProvider = ExternalDependenciesRegistry.Get<ILocalizationProvider>();
            }
        }
    }
}
