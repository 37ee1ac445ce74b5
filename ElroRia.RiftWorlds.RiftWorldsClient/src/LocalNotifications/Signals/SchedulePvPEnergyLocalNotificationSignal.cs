/*
 * Signal with no arguments that asks for the PvP full-energy notification to be recomputed.
 */
using ElroRia.RiftWorlds.Communication.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.LocalNotifications.Signals
{
    public class SchedulePvPEnergyLocalNotificationSignal : Signal { }
}
