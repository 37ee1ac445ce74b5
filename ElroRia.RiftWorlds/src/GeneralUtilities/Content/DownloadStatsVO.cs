/*
 * Holds the URL, size and duration of one finished download. ContentDownloader passes it on to
 * OnContentDownloadReportedStats.
 */
namespace ElroRia.RiftWorlds.GeneralUtilities.Content
{
    public class DownloadStatsVO
    {
        public string Url { get; private set; }
        public int FileSizeBytes { get; private set; }
        public int DownloadDurationMs { get; private set; }

        public DownloadStatsVO(string url, int fileSize, int downloadDuration)
        {
            this.Url = url;
            this.FileSizeBytes = fileSize;
            this.DownloadDurationMs = downloadDuration;
        }
    }
}
