/*
 * Signal with no arguments that asks for the unlocking-chest notification to be recomputed.
 */
using ElroRia.RiftWorlds.Communication.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.LocalNotifications.Signals
{
    public class ScheduleChestLocalNotificationSignal : Signal { }
}
