using System.Collections.Generic;
using System.Linq;
using ElroRia.RiftWorlds.Assets.Scripts.Config;
using ElroRia.RiftWorlds.RiftWorldsClient.Quest.Balancing.Services.External.api;
using ElroRia.RiftWorlds.RiftWorldsClient.Quest.Balancing.VOs;

namespace ElroRia.RiftWorlds.Assets.Scripts.Balancing
{
    public class UnityQuestConfigurationProvider : UnityConfigurationProvider<QuestConfigurationsSO>, IQuestConfigurationProvider
    {
        public const string QuestConfigurationPath = "Configuration/Quest/QuestConfiguration";

        private Dictionary<int, QuestConfigurationVO> quests;

        public UnityQuestConfigurationProvider() : base(QuestConfigurationPath)
        {
        }

        public Dictionary<int, QuestConfigurationVO> GetQuestConfigurations()
        {
            return quests ?? (quests = Asset.Quests.ToDictionary(quest => quest.Id));
        }
    }
}
