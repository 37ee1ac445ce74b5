/*
 * Signal with no arguments that asks for the free chest notifications to be recomputed.
 */
using ElroRia.RiftWorlds.Communication.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.LocalNotifications.Signals
{
    public class ScheduleFreeChestLocalNotificationSignal : Signal { }
}
