/*
 * Signal with no arguments that asks for the PvE full-energy notification to be recomputed.
 */
using ElroRia.RiftWorlds.Communication.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.LocalNotifications.Signals
{
    public class SchedulePvEEnergyLocalNotificationSignal : Signal { }
}
