/*
 * Removes every pending local notification through the provider in ExternalDependenciesRegistry.
 * It runs when CancelAllLocalNotificationsSignal is dispatched, for example after the player turns
 * notifications off in the settings.
 */
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.RiftWorldsClient.LocalNotifications.Services.External.api;

namespace ElroRia.RiftWorlds.RiftWorldsClient.LocalNotifications.Commands
{
    internal class CancelAllLocalNotificationsCommand : Command
    {
        public override void Execute()
        {
            ILocalNotificationProvider localNotificationProvider =
                ExternalDependenciesRegistry.Get<ILocalNotificationProvider>();

            // Removes pending notifications of every type at once, so it does not need the enum
            // ids that the single-cancel command uses.
            localNotificationProvider.CancelAllNotifications();
        }
    }
}
