/*
 * Schedules or cancels the "crown chest available" notification from the crown chest inventory.
 * While the crown chest is on cooldown, it fires when the cooldown-end timestamp is reached.
 * Otherwise the pending CrownChest notification is cancelled.
 */
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.RiftWorldsClient.ChestSystem.Models;
using ElroRia.RiftWorlds.RiftWorldsClient.LocalNotifications.Enums;
using ElroRia.RiftWorlds.RiftWorldsClient.LocalNotifications.Services.External.api;
using ElroRia.RiftWorlds.RiftWorldsClient.LocalNotifications.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.Localization.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.Time.Services;

namespace ElroRia.RiftWorlds.RiftWorldsClient.LocalNotifications.Commands
{
    internal class ScheduleCrownChestLocalNotificationCommand : Command
    {
        public override void Execute()
        {
            CancelLocalNotificationSignal cancelLocalNotificationSignal =
                SignalRegistry<LocalNotificationTypes>.Get<CancelLocalNotificationSignal>();

            ILocalNotificationProvider localNotificationProvider =
                ExternalDependenciesRegistry.Get<ILocalNotificationProvider>();

            ChestModel chestModel = ModelRegistry.Get<ChestModel>();
            CrownChestInventory crownChestInventory = chestModel.CrownChestInventory;

            if (crownChestInventory.IsCrownChestOnCooldown)
            {
                // Gets the seconds until the cooldown ends from TimeService and truncates them to
                // int. For example, a cooldown ending 7200.9 seconds from now schedules the
                // notification at 7200.
                int secondsUntilCrownChest = (int)ServiceRegistry.Get<TimeService>().GetDeltaInSeconds(crownChestInventory.CrownChestCooldownEndTimestamp);

                localNotificationProvider.SendIn((int)LocalNotificationTypes.CrownChest,
                    CrownChestTitle, CrownChestMessage, secondsUntilCrownChest);
            }
            else
            {
                // Once the cooldown is over the chest can already be claimed, so no reminder
                // should be left pending.
                cancelLocalNotificationSignal.Dispatch(LocalNotificationTypes.CrownChest);
            }
        }

        private static readonly LocalizableText CrownChestTitle = new LocalizableText(
            "local_notification_title_crownchestavailable");

        private static readonly LocalizableText CrownChestMessage = new LocalizableText(
            "local_notification_message_crownchestavailable");
    }
}
