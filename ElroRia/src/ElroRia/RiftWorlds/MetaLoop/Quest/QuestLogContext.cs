/*
 * Transition context that opens the quest log on the tab for OpenWithTab. QuestLogDialog maps
 * Daily, Weekly, Monthly and Epic to tabs 0–3 and any other value to tab 0.
 */
using ElroRia.RiftWorlds.UI;
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.RiftWorldsClient.UICommunication.WindowManager;
using ElroRia.RiftWorlds.RiftWorldsClient.Quest.Model;
using Com.Elroria.Riftworlds.Protobuf.Data.Quests;

namespace ElroRia.RiftWorlds.MetaLoop.Quest 
{
    public class QuestLogContext : TransitionContext
    {
        public QuestTypes OpenWithTab;

        public QuestLogContext(QuestTypes openWithTab)
        {
            this.OpenWithTab = openWithTab;
        }
    }
}
