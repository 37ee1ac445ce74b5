/*
 * Records one download: its URL, its size in bytes, and its duration in milliseconds. The
 * constructor sets all three, and they are read-only from outside the class.
 */
namespace ElroRia.RiftWorlds.RiftWorldsClient.Content.VOs
{
	public class DownloadStatisticsVO
	{
        public string Url { get; private set; }

		public int FileSizeBytes { get; private set; }

		public int DownloadDurationMs { get; private set; }

		public DownloadStatisticsVO(string url, int fileSize, int downloadDuration)
		{
			Url = url;
			FileSizeBytes = fileSize;
			DownloadDurationMs = downloadDuration;
		}
	}
}
