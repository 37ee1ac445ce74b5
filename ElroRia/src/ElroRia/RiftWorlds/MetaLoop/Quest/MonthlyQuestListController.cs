/*
 * Quest list that sets its type to Monthly after the base Awake, so its data requests and model
 * lookups use monthly quests.
 */
using UnityEngine;
using UnityEngine.UI;
using ElroRia.RiftWorlds.Communication.Manage;
using Com.Elroria.Riftworlds.Protobuf.Data.Quests;
using ElroRia.RiftWorlds.MetaLoop.Common;

namespace ElroRia.RiftWorlds.MetaLoop.Quest
{
    public class MonthlyQuestListController : QuestListController
    {
        protected override void Awake()
        {
            base.Awake();

            questType = QuestTypes.Monthly;
        }
    }
}
