/*
 * Schedules notifications for free chests from the free chest inventory. While the free chest is
 * on cooldown, the number of free slots decides how many notifications are set. When it is not on
 * cooldown, both free chest notifications are cancelled. The two notifications use the separate
 * ids FreeChest1 and FreeChest2, so each one can be replaced or cancelled without touching the
 * other.
 */
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.RiftWorldsClient.ChestSystem.Balancing.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.ChestSystem.Models;
using ElroRia.RiftWorlds.RiftWorldsClient.LocalNotifications.Enums;
using ElroRia.RiftWorlds.RiftWorldsClient.LocalNotifications.Services.External.api;
using ElroRia.RiftWorlds.RiftWorldsClient.LocalNotifications.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.Localization.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.Time.Services;

namespace ElroRia.RiftWorlds.RiftWorldsClient.LocalNotifications.Commands
{
    internal class ScheduleFreeChestLocalNotificationCommand : Command
    {
        public override void Execute()
        {
            CancelLocalNotificationSignal cancelLocalNotificationSignal =
                SignalRegistry<LocalNotificationTypes>.Get<CancelLocalNotificationSignal>();

            ILocalNotificationProvider localNotificationProvider =
                ExternalDependenciesRegistry.Get<ILocalNotificationProvider>();

            ChestModel chestModel = ModelRegistry.Get<ChestModel>();
            FreeChestInventory freeChestInventory = chestModel.FreeChestInventory;

            // Only the cooldown state decides whether anything is scheduled. The slot count is
            // read only inside this branch.
            if (freeChestInventory.IsFreeChestOnCooldown)
            {
                // Gets the seconds until the next free chest timestamp from TimeService and casts
                // them to int.
                int secondsUntilFreeChest = (int)ServiceRegistry.Get<TimeService>().GetDeltaInSeconds(freeChestInventory.NextFreeChestTimestamp);

                // With two free slots, FreeChest1 fires at the next timestamp and FreeChest2 fires
                // one configured interval later. For example, 300 seconds to go and an interval of
                // 3600 schedule them at 300 and 3900.
                if (freeChestInventory.FreeSlots == 2)
                {
                    int secondFreeChestDelta = ServiceRegistry.Get<ChestConfigurationService>().GetFreeChestInterval();

                    localNotificationProvider.SendIn((int)LocalNotificationTypes.FreeChest1,
                        FreeChestTitle, FreeChestMessage, secondsUntilFreeChest);

                    localNotificationProvider.SendIn((int)LocalNotificationTypes.FreeChest2,
                        FreeChestTitle, FreeChestMessage, secondsUntilFreeChest + secondFreeChestDelta);
                }
                else if (freeChestInventory.FreeSlots == 1)
                {
                    localNotificationProvider.SendIn((int)LocalNotificationTypes.FreeChest2,
                        FreeChestTitle, FreeChestMessage, secondsUntilFreeChest);

                    cancelLocalNotificationSignal.Dispatch(LocalNotificationTypes.FreeChest1);
                }
            }
            else
            {
                // Both ids are cancelled, since either one may have been scheduled by an earlier
                // run.
                cancelLocalNotificationSignal.Dispatch(LocalNotificationTypes.FreeChest1);
                cancelLocalNotificationSignal.Dispatch(LocalNotificationTypes.FreeChest2);
            }
        }

        private static readonly LocalizableText FreeChestTitle = new LocalizableText(
            "local_notification_title_freechestunlocked");

        private static readonly LocalizableText FreeChestMessage = new LocalizableText(
            "local_notification_message_freechestunlocked");
    }
}
