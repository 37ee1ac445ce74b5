using System.Collections.Generic;
using ElroRia.RiftWorlds.Communication.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.Quest.Balancing.Services.External.api;
using ElroRia.RiftWorlds.RiftWorldsClient.Quest.Balancing.VOs;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Quest.Balancing.Services.External.impl
{
    /// <summary>
    /// A configuration provider that always returns an empty quest configuration map.
    /// </summary>
    public class DummyQuestConfigurationProvider : ExternalService, IQuestConfigurationProvider
    {
        /// <summary>
        /// Each call returns a new, empty map, so every quest lookup through
        /// QuestConfigurationService falls back to its placeholder quest.
        /// </summary>
        public Dictionary<int, QuestConfigurationVO> GetQuestConfigurations()
        {
            return new Dictionary<int, QuestConfigurationVO>();
        }
    }
}
