/*
 * Weekly quest tab list controller; after base setup in Awake it sets questType to Weekly, so its
 * requests and rows cover weekly quests.
 */
using UnityEngine;
using UnityEngine.UI;
using ElroRia.RiftWorlds.Communication.Manage;
using Com.Elroria.Riftworlds.Protobuf.Data.Quests;
using ElroRia.RiftWorlds.MetaLoop.Common;

namespace ElroRia.RiftWorlds.MetaLoop.Quest
{
    public class WeeklyQuestListController : QuestListController
    {
        protected override void Awake()
        {
            base.Awake();

            questType = QuestTypes.Weekly;
        }
    }
}
