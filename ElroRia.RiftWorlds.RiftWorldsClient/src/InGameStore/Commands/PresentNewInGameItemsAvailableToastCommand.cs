/*
 * Builds a toast popup announcing new in-game store items and dispatches it through
 * ShowToastPopupSignal. The title is a localized key followed by ": ", and the body is a second
 * localized key.
 */
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.RiftWorldsClient.Epic.Enums;
using ElroRia.RiftWorlds.RiftWorldsClient.Localization.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.UICommunication.Enums;
using ElroRia.RiftWorlds.RiftWorldsClient.UICommunication.ToastPopup.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.UICommunication.ToastPopup.VOs;

namespace ElroRia.RiftWorlds.RiftWorldsClient.InGameStore.Commands
{
    /// <inheritdoc />
    internal class PresentNewInGameItemsAvailableToastCommand : Command
    {
        /// <inheritdoc />
        public override void Execute()
        {
            LocalizableText title;
            title = new LocalizableText("ingamestore_label_new_items_available_title");
            title.Add(": ");
            // Only Type, Title and Text are set, so any other ToastPopupDataVO fields keep their
            // default values.
            var data = new ToastPopupDataVO
            {
                Type = ToastPopupTypes.InGameStoreNewItems,
                Title = title,
                Text = new LocalizableText("ingamestore_label_new_items_available"),
            };

            SignalRegistry<ToastPopupDataVO>.Get<ShowToastPopupSignal>().Dispatch(data);
        }
    }
}
