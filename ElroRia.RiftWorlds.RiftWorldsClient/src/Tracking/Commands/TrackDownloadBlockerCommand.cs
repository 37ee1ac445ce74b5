/*
 * Command reporting the content-blocker download funnel key: START when finished is false, END
 * when it is true.
 */
using ElroRia.RiftWorlds.Communication.Commands;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Tracking.Commands
{
    internal class TrackDownloadBlockerCommand : Command<bool>
    {
        public override void Execute(bool finished)
        {
            ClientFunnelHelper.TrackClientFunnel(finished ? "DOWNLOAD_CONTENT_BLOCKER_END" : "DOWNLOAD_CONTENT_BLOCKER_START");
        }
    }
}
