/*
 * Command whose only effect is calling TrackingEventHelper.ScheduleTrackConnection.
 */
using ElroRia.RiftWorlds.Communication.Commands;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Tracking.Commands
{
    internal class TrackConnectionCommand : Command
    {
        public override void Execute()
        {
            TrackingEventHelper.ScheduleTrackConnection();
        }
    }
}
