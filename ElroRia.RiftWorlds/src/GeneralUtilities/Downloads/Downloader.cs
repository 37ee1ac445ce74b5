/*
 * Fetches one URL into a file off the calling thread and reports the outcome through optional
 * callbacks. Download queues Run on the thread pool and returns at once. Run calls Fetch, which
 * returns null on success or a reason text, and turns any exception into a reason, so at most one
 * of OnDownloadFinished or OnDownloadFailed is called. Fetch streams the body to disk in 16 KB
 * chunks, feeds the same bytes to a Crc32, and then compares the hash with the expected one when
 * one was given.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net.Http;
using System.Threading.Tasks;

namespace ElroRia.RiftWorlds.GeneralUtilities.Downloads
{
	using Content;
	using Helpers;

	/// <summary>
	/// Downloads one URL into a file on a background thread. The callbacks run on that thread.
	/// With a CRC32 hex string the file is checked after the download and refused on a mismatch.
	/// </summary>
	public class Downloader
	{
		public delegate void DownloadFinishedDelegate();
		public delegate void DownloadFailedDelegate(string reason);
		public delegate void DownloadProgressDelegate(long bytesDownloaded, long bytesTotal);

		/// <summary>
		/// Compared with the low 16 bits of an IOException's HResult to prefix disk-full failures
		/// with OUT_OF_DISK_SPACE.
		/// </summary>
		private const int DiskFullHResult = 0x70;

		private readonly string url;
		private readonly string savePath;
		private readonly string crcHex;

		/// <summary>Milliseconds.</summary>
		public int Timeout { get; set; }
		public DownloadStatsVO DownloadStats { get; private set; }

		public DownloadFinishedDelegate OnDownloadFinished { get; set; }
		public DownloadFailedDelegate OnDownloadFailed { get; set; }
		public DownloadProgressDelegate OnDownloadProgress { get; set; }

		public Downloader(string url, string savePath) : this(url, savePath, null)
		{
		}

		public Downloader(string url, string savePath, string crcHex)
		{
			this.url = url;
			this.savePath = savePath;
			this.crcHex = crcHex;
			// Defaults to 10 000 ms; the value is copied into HttpClient.Timeout when Fetch
			// starts.
			this.Timeout = 10000;
		}

		public void Download()
		{
			Task.Run(new Action(this.Run));
		}

		private void Run()
		{
			string error;
			try
			{
				error = this.Fetch();
			}
			catch (IOException ex) when ((ex.HResult & 0xFFFF) == DiskFullHResult)
			{
				error = "OUT_OF_DISK_SPACE: " + ex.Message;
			}
			catch (Exception ex)
			{
				error = ex.Message;
			}

			if (error == null)
			{
				if (this.OnDownloadFinished != null) this.OnDownloadFinished();
			}
			else if (this.OnDownloadFailed != null)
			{
				this.OnDownloadFailed(error);
			}
		}

		private string Fetch()
		{
			Stopwatch watch = Stopwatch.StartNew();
			using (HttpClient client = new HttpClient())
			{
				client.Timeout = TimeSpan.FromMilliseconds(this.Timeout);
				// ResponseHeadersRead returns as soon as the headers arrive, so the body is
				// streamed rather than buffered. Result blocks this worker thread, and request
				// failures arrive wrapped in an AggregateException that the general catch handles.
				using (HttpResponseMessage response = client.GetAsync(this.url, HttpCompletionOption.ResponseHeadersRead).Result)
				{
					if (!response.IsSuccessStatusCode)
					{
						return "HTTP " + (int)response.StatusCode + " for " + this.url;
					}

					// Is -1 when the server sends no Content-Length, and progress callbacks then
					// receive -1 as the total.
					long total = response.Content.Headers.ContentLength ?? -1;
					long done = 0;
					Crc32 crc = new Crc32();
					string folder = Path.GetDirectoryName(this.savePath);
					if (!string.IsNullOrEmpty(folder)) Directory.CreateDirectory(folder);
					using (Stream source = response.Content.ReadAsStream())
					using (FileStream target = File.Create(this.savePath))
					{
						byte[] buffer = new byte[16384];
						int read;
						while ((read = source.Read(buffer, 0, buffer.Length)) > 0)
						{
							target.Write(buffer, 0, read);
							crc.Update(buffer, read);
							done += read;
							if (this.OnDownloadProgress != null) this.OnDownloadProgress(done, total);
						}
					}

					// Recorded before the CRC check, so stats exist for a mismatched file too; the
					// byte count and the time are cast to int.
					this.DownloadStats = new DownloadStatsVO(this.url, (int)done, (int)watch.ElapsedMilliseconds);
					if (this.crcHex != null && !string.Equals(this.crcHex, crc.HexHash, StringComparison.OrdinalIgnoreCase))
					{
						return "CRC mismatch for " + this.url;
					}
				}
			}
			return null;
		}
	}
}
