/*
 * Signal with no arguments that asks for the crown chest notification to be recomputed.
 */
using ElroRia.RiftWorlds.Communication.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.LocalNotifications.Signals
{
    public class ScheduleCrownChestLocalNotificationSignal : Signal { }
}
