/*
 * Keeps the "chest unlocked" notification in step with the chest inventory. If a chest is
 * unlocking, a notification is scheduled for when its remaining unlock time runs out. Otherwise
 * any pending CurrentChest notification is cancelled through the cancel signal.
 */
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.RiftWorldsClient.ChestSystem.Models;
using ElroRia.RiftWorlds.RiftWorldsClient.LocalNotifications.Enums;
using ElroRia.RiftWorlds.RiftWorldsClient.LocalNotifications.Services.External.api;
using ElroRia.RiftWorlds.RiftWorldsClient.LocalNotifications.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.Localization.VOs;

namespace ElroRia.RiftWorlds.RiftWorldsClient.LocalNotifications.Commands
{
    internal class ScheduleChestLocalNotificationCommand : Command
    {
        public override void Execute()
        {
            CancelLocalNotificationSignal cancelLocalNotificationSignal =
                SignalRegistry<LocalNotificationTypes>.Get<CancelLocalNotificationSignal>();

            ILocalNotificationProvider localNotificationProvider =
                ExternalDependenciesRegistry.Get<ILocalNotificationProvider>();

            ChestModel chestModel = ModelRegistry.Get<ChestModel>();
            ChestInventory chestInventory = chestModel.ChestInventory;

            if (chestInventory.IsUnlockingChest)
            {
                // The remaining unlock duration is used directly as the delay and cast to int.
                // This differs from the timestamp-based commands, which ask TimeService for the
                // delta instead.
                int delta = (int)chestInventory.UnlockingChest.RemainingUnlockDuration;

                // The message is built on each run because it embeds the unlocking chest's name.
                // The name is passed as a nested LocalizableText argument of the message key.
                localNotificationProvider.SendIn((int)LocalNotificationTypes.CurrentChest,
                    NotificationTitle,
                    new LocalizableText("local_notification_message_chestunlocked", 
                        new LocalizableText(chestInventory.UnlockingChest.Name)), 
                    delta);
            }
            else
            {
                // Cancelling goes through the typed signal rather than the provider, so the cancel
                // follows the same path as CancelLocalNotificationCommand.
                cancelLocalNotificationSignal.Dispatch(LocalNotificationTypes.CurrentChest);
            }
        }

        private static readonly LocalizableText NotificationTitle = new LocalizableText(
            "local_notification_title_chestunlocked");
    }
}
