/*
 * Command that turns a content download stage and a finished flag into one client-funnel key and
 * reports it; finished selects the END key, otherwise the START key.
 */
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.GeneralUtilities.Content;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Tracking.Commands
{
	internal class TrackClientFunnelDownloadCommand : Command<ContentStage, bool>
	{
		public override void Execute(ContentStage contentStage, bool finished)
		{
			string customLogicKey = "";

			switch (contentStage)
			{
				case ContentStage.INITIAL:
					customLogicKey = finished ? "DOWNLOAD_CONTENT_INITIAL_END" : "DOWNLOAD_CONTENT_INITIAL_START";
					break;
				case ContentStage.EARLY:
					customLogicKey = finished ? "DOWNLOAD_CONTENT_EARLY_END" : "DOWNLOAD_CONTENT_EARLY_START";
					break;
				case ContentStage.MID:
					customLogicKey = finished ? "DOWNLOAD_CONTENT_MID_END" : "DOWNLOAD_CONTENT_MID_START";
					break;
				case ContentStage.EVERYTHING:
				// EVERYTHING and any unlisted stage share one key pair. An unlisted stage with
				// finished set to true reports DOWNLOAD_CONTENT_EVERYTHING_END.
				default:
					customLogicKey = finished ? "DOWNLOAD_CONTENT_EVERYTHING_END" : "DOWNLOAD_CONTENT_EVERYTHING_START";
					break;
			}

			ClientFunnelHelper.TrackClientFunnel(customLogicKey);
		}
	}
}
