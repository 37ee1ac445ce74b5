/*
 * Holds the active ContentDownloader and turns its events into registry signals. A finish raises
 * UpdateContentFinishedSignal, and a failure raises UpdateContentFailedSignal except for
 * out-of-disk-space errors. Progress is forwarded through UpdateContentProgressSignal, and
 * download stats go to DownloadStatsModel. Setting the downloader moves the event subscriptions
 * from the old instance to the new one. The service also keeps an optional UI lock that callers
 * set and clear.
 */
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.RiftWorldsClient.Content.External;
using ElroRia.RiftWorlds.RiftWorldsClient.Content.Signals;
using ElroRia.RiftWorlds.GeneralUtilities.Content;
using ElroRia.RiftWorlds.GeneralUtilities.Logging;
using ElroRia.RiftWorlds.RiftWorldsClient.UICommunication.Helpers;
using ElroRia.RiftWorlds.RiftWorldsClient.Tracking.Model;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Content.Services
{
	public class UpdateContentService : BaseService
	{
		private ContentDownloader contentDownloader;
		public ContentDownloader ContentDownloader
		{
			get
			{
				return contentDownloader;
			}
			internal set
			{
				// Unsubscribing the old downloader first keeps events from a replaced downloader
				// from still raising signals through this service.
				if (contentDownloader != null)
				{
					UnSubscribe();
				}
				contentDownloader = value;
				// Assigned values must be non-null, since Subscribe attaches handlers to the new
				// downloader directly.
				Subscribe();
			}
		}
		
		private Lock uiLock;
		
		public void SetLock(Lock newLock)
		{
			uiLock = newLock;
		}

		/// <summary>
		/// Does nothing when no lock was set; the reference stays in place after Clear.
		/// </summary>
		public void ClearLock()
		{
			if (uiLock != null)
			{
				uiLock.Clear();
			}
		}

		private void OnContentDownloadFinished()
		{
			Log.Info(LogCategory.Content, (int)LogSubCategory.Content, "UpdateContent finished!");

			SignalRegistry.Get<UpdateContentFinishedSignal>().Dispatch();
		}

		private void OnContentDownloadFailed(string error)
		{
			Log.Info(LogCategory.Content, (int)LogSubCategory.Content, "UpdateContent failed!");

            // An error starting with OUT_OF_DISK_SPACE raises no failed signal; any other text,
            // including null or empty, does.
            if (string.IsNullOrEmpty(error) || !error.StartsWith("OUT_OF_DISK_SPACE"))
            {
                SignalRegistry.Get<UpdateContentFailedSignal>().Dispatch();
            }
		}

		private void OnDownloadContentProgress(int currentBundleIndex, int bundlesQueuedTotal, long bytesDownloaded, long bytesTotal)
		{
			// Arguments pass through unchanged, e.g. bundle 3 of 10 with 5,000 of 20,000 bytes
			// arrives at listeners as (3, 10, 5000, 20000).
			SignalRegistry<int, int, long, long>.Get<UpdateContentProgressSignal>().Dispatch(currentBundleIndex, bundlesQueuedTotal, bytesDownloaded, bytesTotal);
		}

		private void OnContentDownloadReportedStats(DownloadStatsVO stats)
		{
			ModelRegistry.Get<DownloadStatsModel>().ReportDownloadStats(stats);
		}

		private void Subscribe()
		{
			contentDownloader.OnDownloadContentFinished += OnContentDownloadFinished;
			contentDownloader.OnDownloadContentFailed += OnContentDownloadFailed;
			contentDownloader.OnDownloadContentProgress += OnDownloadContentProgress;
			contentDownloader.OnContentDownloadReportedStats += OnContentDownloadReportedStats;
		}

		private void UnSubscribe()
		{
			contentDownloader.OnDownloadContentFinished -= OnContentDownloadFinished;
			contentDownloader.OnDownloadContentFailed -= OnContentDownloadFailed;
			contentDownloader.OnDownloadContentProgress -= OnDownloadContentProgress;
			contentDownloader.OnContentDownloadReportedStats -= OnContentDownloadReportedStats;
		}
	}
}
