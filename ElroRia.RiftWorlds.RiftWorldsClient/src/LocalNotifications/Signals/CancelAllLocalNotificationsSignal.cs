/*
 * Signal with no arguments that starts cancelling every pending notification.
 */
using ElroRia.RiftWorlds.Communication.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.LocalNotifications.Signals
{
    public class CancelAllLocalNotificationsSignal : Signal { }
}
