/*
 * Supplies quest configurations indexed by quest id, loaded once from the QuestConfigurationsSO
 * asset and cached in this instance.
 */
using System.Collections.Generic;
using System.Linq;
using ElroRia.RiftWorlds.Assets.Scripts.Config;
using ElroRia.RiftWorlds.Assets.Scripts.Helpers.Resources;
using ElroRia.RiftWorlds.Communication.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.Quest.Balancing.Services.External.api;
using ElroRia.RiftWorlds.RiftWorldsClient.Quest.Balancing.VOs;

namespace ElroRia.RiftWorlds.Assets.Scripts.Balancing
{
  public class UnityQuestConfigurationProvider : ExternalService, IQuestConfigurationProvider
  {
    public const string QuestConfigurationPath = "Configuration/Quest/QuestConfiguration";

    private Dictionary<int, QuestConfigurationVO> quests;

    public Dictionary<int, QuestConfigurationVO> GetQuestConfigurations()
    {
      // The ?? keeps the first dictionary that is built successfully; a duplicate quest Id makes
      // ToDictionary throw before the field is assigned.
      return quests ?? (quests = ResourceManager.Get<QuestConfigurationsSO>(QuestConfigurationPath).Quests.ToDictionary(quest => quest.Id));
    }
  }
}
