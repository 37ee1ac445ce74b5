/*
 * Signal carrying a ContentStage and a bool, bound to TrackClientFunnelDownloadCommand.
 */
using ElroRia.RiftWorlds.Communication.Signals;
using ElroRia.RiftWorlds.GeneralUtilities.Content;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Tracking.Signals
{
	public class TrackClientFunnelDownloadSignal : Signal<ContentStage, bool>
	{
	}
}
