/*
 * Unity asset holding the quests that UnityQuestConfigurationProvider indexes by id.
 */
using ElroRia.RiftWorlds.RiftWorldsClient.Quest.Balancing.VOs;
using UnityEngine;

namespace ElroRia.RiftWorlds.Assets.Scripts.Config
{
    public class QuestConfigurationsSO : ScriptableObject
    {
        public QuestConfigurationVO[] Quests;
    }
}
