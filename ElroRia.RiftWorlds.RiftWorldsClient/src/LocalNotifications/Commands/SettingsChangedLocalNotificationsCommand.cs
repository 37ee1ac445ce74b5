/*
 * Reacts to a settings update by cancelling every pending local notification when the
 * notifications setting is off.
 */
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.RiftWorldsClient.LocalNotifications.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.Settings.Service;

namespace ElroRia.RiftWorlds.RiftWorldsClient.LocalNotifications.Commands
{
    internal class SettingsChangedLocalNotificationsCommand : Command
    {
        public override void Execute()
        {
            SettingsService settingsService =
            ServiceRegistry.Get<SettingsService>();

            bool playerGetsNotifications = settingsService.GetNotificationsSetting();
            // When the setting is on, this command does nothing. No notifications are rescheduled
            // here after they have been turned back on.
            if (!playerGetsNotifications)
            {
                SignalRegistry
                .Get<CancelAllLocalNotificationsSignal>()
                .Dispatch();
            }
        }
    }
}
