/*
 * Shows one toast popup for each updated quest, and nothing for an empty list. A quest's state
 * decides the toast. Any state up to and including Started gives an unlocked toast, and any later
 * state gives a completed toast. The title is a localizable label key followed by a colon and a
 * space. The text is the quest description that QuestTextIdService localizes from the quest id.
 */
using System.Collections.Generic;
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.Communication.Manage;
using Com.Elroria.Riftworlds.Protobuf.Data.Quests;
using ElroRia.RiftWorlds.RiftWorldsClient.Localization.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.Quest.Enums;
using ElroRia.RiftWorlds.RiftWorldsClient.Quest.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.Quest.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.UICommunication.Enums;
using ElroRia.RiftWorlds.RiftWorldsClient.UICommunication.ToastPopup.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.UICommunication.ToastPopup.VOs;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Quest.Commands
{
    internal class QuestsUpdatedCommand : Command<IList<QuestVO>>
    {
        public override void Execute(IList<QuestVO> quests)
        {
            QuestTextIdService questTextIdService = ServiceRegistry.Get<QuestTextIdService>();

            for (int i = 0; i < quests.Count; i++)
            {
                ToastPopupTypes toastPopupType;
                var title = "";

                // This relies on the enum's declared order: any state whose value is at or below
                // Started counts as unlocked.
                if (quests[i].State <= QuestStates.Started)
                {
                    toastPopupType = ToastPopupTypes.QuestUnlocked;
                    title = "quests_label_quest_unlocked";
                }
                else
                {
                    toastPopupType = ToastPopupTypes.QuestCompleted;
                    title = "quests_label_quest_completed";
                }

                // The colon and space are appended to the label, so the title reads as the
                // localized label followed by ": ".
                var titleText = new LocalizableText(title);
                titleText.Add(": ");

                var data = new ToastPopupDataVO
                {
                    Type = toastPopupType,
                    Title = titleText,
                    Text = questTextIdService.LocalizeDescription(quests[i].Id)
                };
                // Each quest gets its own dispatch, so several quests updated together produce
                // several separate toasts.
                SignalRegistry<ToastPopupDataVO>.Get<ShowToastPopupSignal>().Dispatch(data);
            }
        }
    }
}
