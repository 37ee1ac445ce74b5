using Com.Elroria.Riftworlds.Protobuf.Data.Quests;

namespace ElroRia.RiftWorlds.MetaLoop.Quest
{
    /// <summary>
    /// Quest list filled with guide quests.
    /// </summary>
    public class GuideQuestListController : QuestListController
    {
        protected override void Awake()
        {
            base.Awake();
            questType = QuestTypes.Guide;
        }
    }
}
