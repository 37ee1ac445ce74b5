/*
 * A quest list controller that sets questType to Daily after the base Awake has run.
 */
using Com.Elroria.Riftworlds.Protobuf.Data.Quests;

namespace ElroRia.RiftWorlds.MetaLoop.Quest
{
    public class DailyQuestListController : QuestListController
    {
        protected override void Awake()
        {
            base.Awake();
            questType = QuestTypes.Daily;
        }
    }
}
