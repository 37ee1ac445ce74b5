/*
 * Returns a new, empty quest configuration dictionary on each call, so a lookup of any quest id
 * through this provider finds no entry.
 */
using ElroRia.RiftWorlds.Communication.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.Balancing.Services.External.api;
using ElroRia.RiftWorlds.RiftWorldsClient.Balancing.VOs;
using System.Collections.Generic;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Balancing.Services.External.impl
{
    public class DummyQuestConfigurationProvider : ExternalService, IQuestConfigurationProvider
    {
        public Dictionary<int, QuestConfigurationVO> GetQuestConfigurations()
        {
            return new Dictionary<int, QuestConfigurationVO>();
        }
    }
}
