/*
 * Guides the player toward a quest by looking up the quest's configuration and passing its
 * condition type and condition parameter to the injected GuideService.
 */
using System;
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.General.api;
using ElroRia.RiftWorlds.RiftWorldsClient.Quest.Balancing.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.Quest.Helpers.impl;
using ElroRia.RiftWorlds.RiftWorldsClient.Quest.Services.impl;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Quest.Services
{
    public class GuideQuestService : BaseService
    {
        readonly GuideService guideService;

        /// <summary>
        /// Can only be created inside the assembly, and the creator supplies the guide service.
        /// </summary>
        internal GuideQuestService(GuideService guideService)
        {
            this.guideService = guideService;
        }

        public void GuideToQuest(int questId)
        {
            var configuration = ServiceRegistry.Get<QuestConfigurationService>().GetQuest(questId);
            guideService.GuideTo(configuration.ConditionType, configuration.ConditionParameter);
        }

        public Boolean CanNavigateToQuest(int questId)
        {
            var configuration = ServiceRegistry.Get<QuestConfigurationService>().GetQuest(questId);
            // A quest id with no configuration yields false. Otherwise the guide service decides
            // from the condition type alone, and the condition parameter is not consulted.
            return configuration != null && guideService.CanGuideTo(configuration.ConditionType);
        }
    }
}
