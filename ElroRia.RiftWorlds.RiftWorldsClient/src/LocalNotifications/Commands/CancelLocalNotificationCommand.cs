/*
 * Cancels one pending local notification by type. The schedule commands route their cancels
 * through CancelLocalNotificationSignal, which is bound to this command.
 */
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.RiftWorldsClient.LocalNotifications.Enums;
using ElroRia.RiftWorlds.RiftWorldsClient.LocalNotifications.Services.External.api;

namespace ElroRia.RiftWorlds.RiftWorldsClient.LocalNotifications.Commands
{
    internal class CancelLocalNotificationCommand : Command<LocalNotificationTypes>
    {
        public override void Execute(LocalNotificationTypes type)
        {
            ILocalNotificationProvider localNotificationProvider =
                ExternalDependenciesRegistry.Get<ILocalNotificationProvider>();

            // The enum value, cast to int, is the notification id. It matches the id the schedule
            // commands pass to SendIn, so a cancel hits exactly that slot.
            localNotificationProvider.CancelNotification((int)type);
        }
    }
}
