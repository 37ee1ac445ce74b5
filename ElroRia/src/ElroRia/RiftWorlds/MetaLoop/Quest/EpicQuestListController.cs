/*
 * A quest list controller that sets questType to Epic after the base Awake has run.
 */
using Com.Elroria.Riftworlds.Protobuf.Data.Quests;

namespace ElroRia.RiftWorlds.MetaLoop.Quest
{
    public class EpicQuestListController : QuestListController
    {
        protected override void Awake()
        {
            base.Awake();
            questType = QuestTypes.Epic;
        }
    }
}
