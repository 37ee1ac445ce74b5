/*
 * Applies a GetQuestLogsResponse to the shared QuestModel. Each quest in the message is added or
 * updated, the per-type completion counts are overwritten from the Brief fields, and the overall
 * total is recomputed as their sum. The daily refresh time is set only when it is present.
 * QuestLogUpdatedSignal is dispatched last, once the model holds every value. Quests absent from
 * the message stay in the model, because nothing here removes them.
 */
using Com.Elroria.Riftworlds.Protobuf.Data.Quests;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.RiftWorldsClient.Network.Commands;
using ElroRia.RiftWorlds.RiftWorldsClient.Quest.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.Quest.Signals.Server;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Quest.Commands.Server
{
    /// <summary>
    /// Handles the GetQuestLogs server response.
    /// </summary>
    internal class GetQuestLogResponseCommand : AGameServerMessageCommand<GetQuestLogsResponse>
    {
        public override void HandleResponse()
        {
            var questModel = ModelRegistry.Get<QuestModel>();

            //Update/Add from server quest objects
            for (int i = 0; i < MessageObject.Quests.Count; i++)
            {
                questModel.AddOrUpdateQuest(MessageObject.Quests[i]);
            }

            questModel.NumberOfCompletedDailyQuests = MessageObject.BriefDaily;
            questModel.NumberOfCompletedEpicQuests = MessageObject.BriefEpic;
            questModel.NumberOfCompletedGuideQuests = MessageObject.BriefGuide;
            questModel.NumberOfCompletedMonthlyQuests = MessageObject.BriefMonthly;
            questModel.NumberOfCompletedWeeklyQuests = MessageObject.BriefWeekly;

            // The total is derived locally rather than read from the server. For example, daily 2,
            // epic 0, guide 5, monthly 1 and weekly 0 give 8.
            questModel.NumberOfCompletedQuests = questModel.NumberOfCompletedDailyQuests
                                                 + questModel.NumberOfCompletedEpicQuests
                                                 + questModel.NumberOfCompletedGuideQuests
                                                 + questModel.NumberOfCompletedMonthlyQuests
                                                 + questModel.NumberOfCompletedWeeklyQuests;

            // Left unchanged when the server omits it, so the previous refresh time stays in
            // effect.
            if (MessageObject.DailyQuestRefreshTimestamp != null)
            {
                questModel.DailyQuestRefreshTimestamp = (long) MessageObject.DailyQuestRefreshTimestamp;
            }

            var signal = SignalRegistry.Get<QuestLogUpdatedSignal>();
            signal.Dispatch();
        }
    }         
}
