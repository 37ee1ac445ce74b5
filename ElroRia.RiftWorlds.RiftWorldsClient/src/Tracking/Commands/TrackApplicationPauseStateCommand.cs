/*
 * Command that maps an application pause flag to a client-funnel call: true tracks a pause, false
 * tracks a resume.
 */
using ElroRia.RiftWorlds.Communication.Commands;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Tracking.Commands
{
    internal class TrackApplicationPauseStateCommand : Command<bool>
    {
        public override void Execute(bool isPaused)
        {
            if (isPaused)
            {
                ClientFunnelHelper.TrackApplicationPause();
            }
            else
            {
                ClientFunnelHelper.TrackApplicationResume();
            }
        }
    }
}
