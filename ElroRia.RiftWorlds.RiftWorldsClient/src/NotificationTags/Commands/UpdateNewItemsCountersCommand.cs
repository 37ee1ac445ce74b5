using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.GeneralUtilities.Helpers;
using ElroRia.RiftWorlds.RiftWorldsClient.NotificationTags.Enums;
using ElroRia.RiftWorlds.RiftWorldsClient.NotificationTags.Service;

namespace ElroRia.RiftWorlds.RiftWorldsClient.NotificationTags.Commands
{
    /// <summary>
    /// Resets collection badges when the matching dialog closes.
    /// </summary>
    class UpdateNewItemsCountersCommand: Command<DialogNames>
    {
        public override void Execute(DialogNames dialogName)
        {
            NotificationTagService notificationTagService = ServiceRegistry.Get<NotificationTagService>();
            switch (dialogName)
            {
                case DialogNames.WaifuCollection:
                    // The Heroes tag holds the waifu collection count.
                    notificationTagService.ResetValueForTag((int)Tags.Heroes);
                    break;
                case DialogNames.EquipmentCollection:
                    // The Tickets tag holds the equipment collection count. Other dialogs fall
                    // through without changes.
                    notificationTagService.ResetValueForTag((int)Tags.Tickets);
                    break;
            }
        }
    }
}
