using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.GeneralUtilities.Helpers;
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
                    // Tag 1000 holds the waifu collection count.
                    notificationTagService.ResetValueForTag(1000);
                    break;
                case DialogNames.EquipmentCollection:
                    // Tag 2000 holds the equipment collection count. Other dialogs fall through
                    // without changes.
                    notificationTagService.ResetValueForTag(2000);
                    break;
            }
        }
    }
}
