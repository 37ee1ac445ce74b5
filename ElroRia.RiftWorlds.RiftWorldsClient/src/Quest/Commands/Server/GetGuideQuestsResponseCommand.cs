/*
 * Applies a GetQuestsResponse to the shared QuestModel: every guide quest in the message is added
 * or updated, the completed ones are counted, and that count replaces the model's guide total. The
 * overall completed count is copied only when the server sends it. Two parameterless signals are
 * then dispatched, so their listeners run after the model already holds the new values.
 */
using Com.Elroria.Riftworlds.Protobuf.Data.Quests;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.RiftWorldsClient.Network.Commands;
using ElroRia.RiftWorlds.RiftWorldsClient.Quest.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.Quest.Signals.Server;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Quest.Commands.Server
{
    /// <summary>
    /// Handles the GetQuests server response.
    /// </summary>
    internal class GetGuideQuestsResponseCommand : AGameServerMessageCommand<GetQuestsResponse>
    {
        public override void HandleResponse()
        {
            var questModel = ModelRegistry.Get<QuestModel>();
            
            int numberOfCompletedGuideQuests = 0;
            // Each quest is stored regardless of state, but the count is rebuilt from this message
            // alone. For example, two quests in state Completed and one with no state give 2,
            // whatever the earlier total was.
            for (int i = 0; i < MessageObject.GuideQuests.Count; i++)
            {
                QuestProto quest = MessageObject.GuideQuests[i];
                questModel.AddOrUpdateQuest(quest);

                if (quest.State != null)
                {
                    if (quest.State.Value == QuestStates.Completed)
                    {
                        numberOfCompletedGuideQuests++;
                    }
                }
            }

            questModel.NumberOfCompletedGuideQuests = numberOfCompletedGuideQuests;
            // When the server omits the amount, NumberOfCompletedQuests keeps its previous value
            // even though the guide count above was just replaced.
            if (MessageObject.CompletedQuestAmount != null)
            {
                questModel.NumberOfCompletedQuests = (int) MessageObject.CompletedQuestAmount;
            }

            var signal = SignalRegistry.Get<GetQuestsResponseSignal>();
            signal.Dispatch();

            var signal2 = SignalRegistry.Get<GuideQuestsUpdatedSignal>();
            signal2.Dispatch();
        }
    }
}
