/*
 * Signal carrying a LocalNotificationTypes value, which is the notification id the bound command
 * cancels.
 */
using ElroRia.RiftWorlds.Communication.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.LocalNotifications.Enums;

namespace ElroRia.RiftWorlds.RiftWorldsClient.LocalNotifications.Signals
{
    public class CancelLocalNotificationSignal : Signal<LocalNotificationTypes>
    { }
}
