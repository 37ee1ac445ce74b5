/*
 * Collects one stats entry per download and derives a count, a byte total and a rate from the
 * list. Null reports are ignored. Reset replaces the list, which drops all entries.
 */
using System;
using ElroRia.RiftWorlds.Communication.Model;
using ElroRia.RiftWorlds.GeneralUtilities.Content;
using System.Collections.Generic;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Tracking.Model
{
	public class DownloadStatsModel : BaseModel
	{
		private List<DownloadStatsVO> downloadStats = new List<DownloadStatsVO>();

		public void ReportDownloadStats(DownloadStatsVO stats)
		{
			if (stats == null)
			{
				return;
			}

			downloadStats.Add(stats);
		}

		public int DownloadCount
		{
			get { return downloadStats.Count; }
		}

		/// <summary>
		/// Summed in an int on every read.
		/// </summary>
		public int TotalBytes
		{
			get
			{
				int totalBytesValue = 0;
				for (int i = 0; i < downloadStats.Count; i++)
				{
					totalBytesValue += downloadStats[i].FileSizeBytes;
				}

				return totalBytesValue;
			}
		}

		/// <summary>
		/// Total bytes/1024 over total ms/1000, rounded. For example, 2048000 bytes in 4000 ms
		/// gives 2000 over 4, which is 500. An empty list returns 0.
		/// </summary>
		public int GetDownloadRate()
		{
			if (downloadStats.Count == 0)
			{
				return 0;
			}

			long totalDownloadTime = 0;
			long totalKilobytes = 0;

			for (int i = 0; i < downloadStats.Count; i++)
			{
				totalDownloadTime += downloadStats[i].DownloadDurationMs;
				// Accumulates raw bytes; the conversion to kilobytes happens after the loop.
				totalKilobytes += downloadStats[i].FileSizeBytes;
			}

			float totalSeconds = totalDownloadTime / 1000f; 
			float totalKb = totalKilobytes / 1024f; 
			int kbsRate = (int)Math.Round(totalKb / totalSeconds);

			return kbsRate;
		}

		internal override void Reset()
		{
			downloadStats = new List<DownloadStatsVO>();
		}
	}
}
