/*
 * Applies the quest part of a server delta update to QuestModel. Added and modified quests both go
 * through AddOrUpdateQuest, and removed quests go through Remove. A delta with no quest section is
 * ignored.
 */
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.GeneralUtilities.Logging;
using ElroRia.RiftWorlds.RiftWorldsClient.Quest.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.Quest.Signals.Server;
using Com.Elroria.Riftworlds.Protobuf.Data.Entities;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Quest.Commands.Deltas
{
    /// <summary>
    /// Command that listens to delta update for Quests and manages them
    /// </summary>
    class UpdateQuestEntitiesCommand : Command<DeltaUpdateProto>
    {
        public override void Execute(DeltaUpdateProto proto)
        {
            if(proto.Quests == null) return;

            bool anyGuideQuestUpdated = false;

            Log.Info(GameLogStack.Quest, 3, "Executing UpdateQuestEntitiesCommand");
            QuestModel m = ModelRegistry.Get<QuestModel>();

            for (int i = 0; i < proto.Quests.QuestsAdded.Count; i++)
            {
                // For added and modified entries, the Guide type is read from the quest that the
                // model returns. For removals it is read from the proto entry itself.
                var quest = m.AddOrUpdateQuest(proto.Quests.QuestsAdded[i]);
                if (quest.Type == Com.Elroria.Riftworlds.Protobuf.Data.Quests.QuestTypes.Guide)
                {
                    anyGuideQuestUpdated = true;
                }
            }
            for (int i = 0; i < proto.Quests.QuestsModified.Count; i++)
            {
                var quest = m.AddOrUpdateQuest(proto.Quests.QuestsModified[i]);
                if (quest.Type == Com.Elroria.Riftworlds.Protobuf.Data.Quests.QuestTypes.Guide)
                {
                    anyGuideQuestUpdated = true;
                }
            }
            for (int i = 0; i < proto.Quests.QuestsRemoved.Count; i++)
            {
                m.Remove(proto.Quests.QuestsRemoved[i]);

                if (proto.Quests.QuestsRemoved[i].Type == Com.Elroria.Riftworlds.Protobuf.Data.Quests.QuestTypes.Guide)
                {
                    anyGuideQuestUpdated = true;
                }
            }

            // The signal is sent once, after all three lists are applied, so listeners see the
            // finished model even when several guide quests changed.
            if(anyGuideQuestUpdated)
                SignalRegistry.Get<GuideQuestsUpdatedSignal>().Dispatch();
        }
    }
}
