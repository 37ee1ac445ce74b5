/*
 * Reacts to chest model updates by asking the three chest schedulers, for free, unlocking and
 * crown chests, to recompute their notifications. Each scheduler either sets its notifications or
 * cancels them.
 */
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.RiftWorldsClient.ContentGate.Helpers;
using ElroRia.RiftWorlds.RiftWorldsClient.ContentGate.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.LocalNotifications.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.LocalNotifications.Commands
{
    internal class CreateChestLocalNotificationsCommand : Command
    {
        public override void Execute()
        {
            ContentGateService contentGateService = ServiceRegistry.Get<ContentGateService>();
            // If chests are still locked by the content gate, nothing is scheduled or cancelled.
            // Any notifications already pending are left as they were.
            if (contentGateService.IsContentUnlocked(ContentGateTypes.Chests))
            {
                // The free, unlocking and crown chest notifications use separate ids, so the order
                // of these three dispatches does not change the result.
                SignalRegistry
                    .Get<ScheduleFreeChestLocalNotificationSignal>()
                    .Dispatch();
                SignalRegistry
                    .Get<ScheduleChestLocalNotificationSignal>()
                    .Dispatch();
                SignalRegistry
                    .Get<ScheduleCrownChestLocalNotificationSignal>()
                    .Dispatch();
            }
        }
    }
}
