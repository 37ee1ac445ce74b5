/*
 * Applies a server quest-update notification to the shared QuestModel. Each quest in the message
 * is added or updated, and the resulting QuestVOs are collected in message order. The per-type
 * completion counts are overwritten, and their sum becomes the overall total. Listeners are then
 * told in a fixed order: first QuestsUpdatedSignal with the changed quests, then
 * QuestLogUpdatedSignal, then GuideQuestsUpdatedSignal, but only if at least one updated quest is
 * a guide quest.
 */
using System;
using System.Collections.Generic;
using Com.Elroria.Riftworlds.Protobuf.Data.Quests;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.RiftWorldsClient.Network.Commands;
using ElroRia.RiftWorlds.RiftWorldsClient.Quest.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.Quest.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.Quest.Signals.Server;
using ElroRia.RiftWorlds.RiftWorldsClient.Quest.VOs;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Quest.Commands.Server
{
    /// <summary>
    /// Command that handles the server response for a client request. Updates the player's quests.
    /// </summary>
    internal class QuestUpdatedAsyncResponseCommand : AGameServerMessageCommand<NotifyQuestUpdateResponse>
    {
        public override void HandleResponse()
        {
           var questModel = ModelRegistry.Get<QuestModel>();

            //Update/Add from server quest objects
            bool hasUpdatedGuideQuest = false;
            var questVOs = new List<QuestVO>();
            for (int i = 0; i < MessageObject.Quest.Count; i++)
            {
                // The returned VO is the instance stored in the model, so QuestsUpdatedSignal
                // listeners get the same objects the model holds.
                var questVO = questModel.AddOrUpdateQuest(MessageObject.Quest[i]);
                if (questVO.Type == QuestTypes.Guide)
                {
                    hasUpdatedGuideQuest = true;
                }

                questVOs.Add(questVO);
            }

            questModel.NumberOfCompletedDailyQuests = MessageObject.BriefDaily;
            questModel.NumberOfCompletedEpicQuests = MessageObject.BriefEpic;
            questModel.NumberOfCompletedGuideQuests = MessageObject.BriefGuide;
            questModel.NumberOfCompletedMonthlyQuests = MessageObject.BriefMonthly;
            questModel.NumberOfCompletedWeeklyQuests = MessageObject.BriefWeekly;

            // Summed locally, as in the quest log response. For example, daily 1, epic 0, guide 3,
            // monthly 0 and weekly 2 give 6.
            questModel.NumberOfCompletedQuests = questModel.NumberOfCompletedDailyQuests
                                                 + questModel.NumberOfCompletedEpicQuests
                                                 + questModel.NumberOfCompletedGuideQuests
                                                 + questModel.NumberOfCompletedMonthlyQuests
                                                 + questModel.NumberOfCompletedWeeklyQuests;

            var signal = SignalRegistry<IList<QuestVO>>.Get<QuestsUpdatedSignal>();
            signal.Dispatch(questVOs);

            var signal2 = SignalRegistry.Get<QuestLogUpdatedSignal>();
            signal2.Dispatch();

            // An empty quest list still dispatches the first two signals, the first with an empty
            // list, but never this one.
            if (hasUpdatedGuideQuest)
            {
                var signal3 = SignalRegistry.Get<GuideQuestsUpdatedSignal>();
                signal3.Dispatch();
            }
        }
    }         
}
