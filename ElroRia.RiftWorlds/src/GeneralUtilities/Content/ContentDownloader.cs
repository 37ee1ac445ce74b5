/*
 * Keeps a local content folder in step with a remote version file. UpdateAssetBundles scans the
 * local .info status files, then downloads the version file. That download's finish callback
 * parses the file, and DownloadNewContent then deletes bundles the remote no longer lists, marks
 * up-to-date ones ready and queues the rest. The caller must then call ProcessDownloadQueue
 * repeatedly; it starts one bundle download at a time and does nothing while one is in flight.
 * Finished bundles get their .info marked complete and are pushed onto a lock-guarded ready queue
 * that GetNextReadyContent drains, while Done, HasError and the delegates report the outcome.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace ElroRia.RiftWorlds.GeneralUtilities.Content
{
    using Downloads;
    using Logging;
    
    public class ContentDownloader
    {
        private string versionFileUrl;
        /// <summary>
        /// The version file is downloaded to this path and parsed from it; the constructor deletes
        /// any leftover copy.
        /// </summary>
        private string tempVersionFilePath;
        private string contentPath;

        /// <summary>
        /// Bundles whose .info status parsed as complete; OnFileDownloadFinished appends each newly
        /// finished bundle here as well.
        /// </summary>
        private List<ContentIdentifier> localContentList;
        /// <summary>
        /// Bundles whose .info status did not parse as complete, for example one whose download
        /// started but did not finish, since ProcessDownloadQueue writes an incomplete status
        /// before downloading; these are re-queued whenever the remote still lists them.
        /// </summary>
        private List<ContentIdentifier> localPartialContentList;
        private List<ContentIdentifier> remoteContentList;
        private Queue<ContentIdentifier> downloadQueue;
        /// <summary>
        /// Null when no bundle download is in flight; ProcessDownloadQueue only starts a new
        /// download while this is null.
        /// </summary>
        private ContentIdentifier currentDownload;
        /// <summary>
        /// Remembers the requested stage across the asynchronous version-file download, so the
        /// finish handler can pass it to DownloadNewContent.
        /// </summary>
        private ContentStage currentlyUpdatingStage;

        /// <summary>
        /// Bundles ready for use, filled by AddReadyContent and drained by GetNextReadyContent,
        /// both under newContentReadyQueueLock.
        /// </summary>
        private Queue<ContentIdentifier> newContentReadyQueue;
        private object newContentReadyQueueLock;
        
        /// <summary>
        /// Number queued when the download plan was built; reported as the total in progress
        /// callbacks.
        /// </summary>
        private int totalBundlesCount;
        private int currentBundleIndex;

        private Downloader currentDownloader;
        
        /// <summary>
        /// Set by UpdateAssetBundles, so IsRunning stays false until an update has been requested.
        /// </summary>
        private bool downloadStarted;
        
        public delegate void ContentDownloadFinishedDelegate();
        public delegate void ContentDownloadFailedDelegate(string error);
        public delegate void ContentDownloadProgressDelegate(int currentBundleIndex, int totalBundlesQueued, long bytesDownloaded, long bytesTotal);
        public delegate void ContentDownloadReportedStatsDelegate(DownloadStatsVO stats);

        public ContentDownloadFinishedDelegate OnDownloadContentFinished { get; set; }
        public ContentDownloadFailedDelegate OnDownloadContentFailed { get; set; }
        public ContentDownloadProgressDelegate OnDownloadContentProgress { get; set; }
        public ContentDownloadReportedStatsDelegate OnContentDownloadReportedStats { get; set; }

        public bool Done { get; private set; }
        public bool HasError { get; private set; }
        public bool IsRunning { get { return this.downloadStarted && !this.Done && !this.HasError; } }
        public bool MaybeNewContentReady { get { return this.newContentReadyQueue.Count > 0; } }

        public ContentDownloader(string versionFileUrl, string tempVersionFilePath, string contentPath)
        {
            this.versionFileUrl = versionFileUrl;
            this.tempVersionFilePath = tempVersionFilePath;
            this.contentPath = contentPath;

            this.newContentReadyQueueLock = new object();
            this.newContentReadyQueue = new Queue<ContentIdentifier>();

            this.Done = false;
            this.HasError = false;

            this.downloadStarted = false;

            this.localContentList = new List<ContentIdentifier>();
            this.localPartialContentList = new List<ContentIdentifier>();
            this.remoteContentList = new List<ContentIdentifier>();
            this.downloadQueue = new Queue<ContentIdentifier>();
            this.currentDownload = null;

            // Runs in the constructor so that the temp folder and content folder exist before any
            // scan or download touches them.
            this.MakeSureDirectoriesExist();
        }

        void MakeSureDirectoriesExist()
        {
            string tempPath = Path.GetDirectoryName(this.tempVersionFilePath);
            if (!Directory.Exists(tempPath))
            {
                Directory.CreateDirectory(tempPath);
            }

            if (File.Exists(this.tempVersionFilePath))
            {
                File.Delete(this.tempVersionFilePath);
            }

            if (!Directory.Exists(this.contentPath))
            {
                Directory.CreateDirectory(this.contentPath);
            }
        }

        /// <summary>
        /// Returns null when nothing is ready. Each bundle is handed out once, because it is
        /// dequeued.
        /// </summary>
        public ContentIdentifier GetNextReadyContent()
        {
            lock (this.newContentReadyQueueLock)
            {
                if (newContentReadyQueue.Count > 0)
                {
                    return this.newContentReadyQueue.Dequeue();
                }

                return null;
            }
        }

        private void AddReadyContent(ContentIdentifier newContent)
        {
            lock (this.newContentReadyQueueLock)
            {
                newContentReadyQueue.Enqueue(newContent);
            }
            Log.Info(LogCategory.Content, 6, "Bundle Ready: " + newContent);
        }

        public void UpdateAssetBundles(ContentStage contentStage)
        {
            Log.Info(LogCategory.Content, 5, "Updating AssetBundles to stage: " + contentStage.ToString());

            // Marks the update as started, so IsRunning is true until Done or HasError is set.
            this.downloadStarted = true;

            // The local lists must be filled before the version file arrives, because
            // DownloadNewContent compares them with the remote list.
            CheckLocalContent();

            currentlyUpdatingStage = contentStage;

            // Completion and failure go to the handlers below. The downloader is kept in
            // currentDownloader so the finish handler can read its DownloadStats.
            Downloader versionDownloader = new Downloader(versionFileUrl, tempVersionFilePath);
            versionDownloader.Timeout = 7500;
            versionDownloader.OnDownloadFinished = this.OnContentVersionDownloadFinished;
            versionDownloader.OnDownloadFailed = this.OnContentVersionDownloadFailed;
            versionDownloader.Download();

            this.currentDownloader = versionDownloader;
        }

        private void OnContentVersionDownloadFailed(string reason)
        {
            // Out-of-disk-space reasons are logged as errors by CheckDiskSpaceError; every other
            // reason is logged here as a warning.
            if (!this.CheckDiskSpaceError(reason))
            {
                Log.Warning(LogCategory.Content, 1, "Could not download content version file: " + reason);
            }

            // Setting HasError makes IsRunning false; no bundle downloads are queued after a
            // failed version download.
            this.HasError = true;
            if (this.OnDownloadContentFailed != null)
            {
                this.OnDownloadContentFailed(reason);        
            }    
        }

        private bool CheckDiskSpaceError(string reason)
        {
            // Only a reason starting with the OUT_OF_DISK_SPACE prefix counts; null or empty
            // reasons return false.
            if (!string.IsNullOrEmpty(reason) && reason.StartsWith("OUT_OF_DISK_SPACE"))
            {
                Log.Error(LogCategory.Content, 1, reason);
                return true;
            }

            return false;
        }

        public void OnContentVersionDownloadFinished()
        {
            if (this.OnContentDownloadReportedStats != null)
            {
                this.OnContentDownloadReportedStats(this.currentDownloader.DownloadStats);
            }

            List<ContentIdentifier> tmpContentList = new List<ContentIdentifier>();

            // Reads the version file that versionDownloader just saved to tempVersionFilePath.
            using (FileStream fileStream = File.Open(tempVersionFilePath, FileMode.Open, FileAccess.Read, FileShare.Read))
            {
                using (StreamReader fileReader = new StreamReader(fileStream))
                {
                    ContentIdentifierParser parser = new ContentIdentifierParser();
                    tmpContentList = parser.Parse(fileReader);
                }
            }

            // Replaces the remote list, so entries from an earlier update do not carry over.
            remoteContentList = tmpContentList;

            // Uses the stage stored by UpdateAssetBundles, which may be different from any stage
            // used earlier.
            this.DownloadNewContent(currentlyUpdatingStage);
        }

        /// <summary>
        /// Static helper that lists only the bundles whose .info status parses as complete, and
        /// creates the folder if it is missing. Unlike CheckLocalContent, it drops incomplete
        /// entries instead of collecting them.
        /// </summary>
        public static List<ContentIdentifier> GetLocalReadyContent(string contentPath)
        {
            if (!Directory.Exists(contentPath))
            {
                Directory.CreateDirectory(contentPath);
            }

            List<ContentIdentifier> localReadyContent = new List<ContentIdentifier>();
            string[] infoFiles = Directory.GetFiles(contentPath, "*.info");
            for (int i = 0; i < infoFiles.Length; i++)
            {
                ContentIdentifier outContent = null;
                StatusIdentifierParser parser = new StatusIdentifierParser();
                if (parser.Parse(infoFiles[i], out outContent))
                {
                    localReadyContent.Add(outContent);
                }
            }

            return localReadyContent;
        }

        private void CheckLocalContent()
        {
            // Clears both lists first, so repeated updates do not accumulate duplicate entries.
            this.localContentList.Clear();
            this.localPartialContentList.Clear();
            string[] infoFiles = Directory.GetFiles(this.contentPath, "*.info");

            for (int i = 0; i < infoFiles.Length; i++)
            {
                ContentIdentifier outContent = null;
                StatusIdentifierParser parser = new StatusIdentifierParser();
                if (parser.Parse(infoFiles[i], out outContent))
                {
                    this.localContentList.Add(outContent);
                }
                else
                {
                    // outContent is whatever the parser left in its out value when it reported an
                    // incomplete status.
                    this.localPartialContentList.Add(outContent);
                }
            }
        }

        /// <summary>
        /// Builds the download plan by matching local entries against remote ones by Name.
        /// </summary>
        private void DownloadNewContent(ContentStage contentStage)
        {
            List<ContentIdentifier> newContentList = new List<ContentIdentifier>();
            Dictionary<string, ContentIdentifier> localContentMap = new Dictionary<string, ContentIdentifier>();
            Dictionary<string, ContentIdentifier> localPartialContentMap = new Dictionary<string, ContentIdentifier>();
            Dictionary<string, ContentIdentifier> remoteContentMap = new Dictionary<string, ContentIdentifier>();

            // Dictionary.Add throws ArgumentException if the version file lists the same Name
            // twice.
            for (int i = 0; i < remoteContentList.Count; i++)
            {
                ContentIdentifier content = remoteContentList[i];
                remoteContentMap.Add(content.Name, content);
            }

            // Deletes complete local bundles the remote no longer lists; only bundles that remain
            // are kept for the version comparison.
            for (int i = 0; i < localContentList.Count; i++)
            {
                ContentIdentifier content = localContentList[i];

                if (!remoteContentMap.ContainsKey(content.Name))
                {
                    Log.Info(LogCategory.Content, 5, "Deleted local content, which remote deleted: " + content);
                    DeleteOldVersion(contentPath, content);
                }
                else
                {
                    localContentMap.Add(content.Name, content);
                }
            }

            for (int i = 0; i < localPartialContentList.Count; i++)
            {
                ContentIdentifier content = localPartialContentList[i];

                if (!remoteContentMap.ContainsKey(content.Name))
                {
                    Log.Info(LogCategory.Content, 5, "Deleted local content, which remote deleted: " + content);
                    DeleteOldVersion(contentPath, content);                    
                }
                else
                {
                    localPartialContentMap.Add(content.Name, content);
                }
            }

            // Trace for a remote entry "a" version 5 at stage 2, with a requested stage of 2. A
            // complete local v4 is deleted and queued, and a local v5 goes straight to the ready
            // queue. A local v6 is neither queued nor marked ready. With a requested stage of 1,
            // v4 is kept and not queued.
            for (int i = 0; i < remoteContentList.Count; i++)
            {
                ContentIdentifier remoteContent = remoteContentList[i];
                ContentIdentifier localContent = null;

                localContentMap.TryGetValue(remoteContent.Name, out localContent);

                if (localContent == null)
                {
                    // Bundles that are not present locally are downloaded only if their stage is
                    // within the requested stage. Partial ones are left to the partial check
                    // below.
                    if (contentStage >= remoteContent.Stage && !localPartialContentMap.ContainsKey(remoteContent.Name))
                    {
                        newContentList.Add(remoteContent);
                    }
                }
                else
                {
                    if (localContent.Version < remoteContent.Version && contentStage >= remoteContent.Stage)
                    {
                        Log.Info(LogCategory.Content, 5, "Deleted outdated content: " + localContent);
                        // The files are located by Name, which is the same for remoteContent and
                        // localContent.
                        DeleteOldVersion(contentPath, remoteContent);
                        newContentList.Add(remoteContent);
                    }
                    else if (localContent.Version == remoteContent.Version)
                    {
                        AddReadyContent(localContent);
                    }
                }

                localContent = null;
                // Any partial bundle still listed remotely is queued, whatever its stage. Its old
                // files are removed first if its version is behind the remote one.
                if (localPartialContentMap.TryGetValue(remoteContent.Name, out localContent))
                {
                    if (localContent != null && localContent.Version < remoteContent.Version)
                    {
                        Log.Info(LogCategory.Content, 5, "Deleted outdated content: " + localContent);
                        DeleteOldVersion(contentPath, remoteContent);
                    }

                    newContentList.Add(remoteContent);
                }
            }

            for (int i = 0; i < newContentList.Count; i++)
            {
                Log.Info(LogCategory.Content, 6, "Adding to download: " + newContentList[i]);
                downloadQueue.Enqueue(newContentList[i]);
            }

            // Sets the progress total for this plan.
            this.totalBundlesCount = downloadQueue.Count;
            // With nothing to download, the update finishes here and OnDownloadContentFinished
            // fires at once.
            if (downloadQueue.Count <= 0)
            {
                this.Done = true;
                if (this.OnDownloadContentFinished != null)
                {
                    this.OnDownloadContentFinished();
                }
            }
        }

        /// <summary>
        /// Deletes the bundle file, named after the bundle's Name inside contentPath, together with
        /// the matching ".info" status file next to it. A file that is already missing is skipped.
        /// </summary>
        public static void DeleteOldVersion(string contentPath, ContentIdentifier oldBundle)
        {
            string filePath = Path.Combine(contentPath, oldBundle.Name);
            string statusFilePath = filePath + ".info";

            if (File.Exists(statusFilePath))
            {
                File.Delete(statusFilePath);
            }

            if (File.Exists(filePath))
            {
                File.Delete(filePath);
            }
        }

        /// <summary>
        /// Must be polled. Each call starts at most one download, and only when none is in flight;
        /// it does nothing after the queue is empty.
        /// </summary>
        public void ProcessDownloadQueue()
        {
            if (currentDownload == null && downloadQueue.Count > 0)
            {
                currentDownload = downloadQueue.Dequeue();
                Log.Info(LogCategory.Content, 5, "Download started: " + currentDownload);

                string tempFilePath = Path.Combine(this.contentPath, currentDownload.Name);
                // An empty CRC is passed as null instead of an empty string.
                string crc = string.IsNullOrEmpty(currentDownload.Crc32HexString) ? null : currentDownload.Crc32HexString;
                Downloader bundleDownloader = new Downloader(currentDownload.Url, tempFilePath, crc);
                bundleDownloader.Timeout = 7500;
                bundleDownloader.OnDownloadFinished = this.OnFileDownloadFinished;
                bundleDownloader.OnDownloadFailed = this.OnFileDownloadFailed;
                bundleDownloader.OnDownloadProgress = this.OnFileDownloadProgressUpdate;
                
                // Writes an incomplete status before downloading, so an interrupted download is
                // found as partial content on the next scan.
                StatusIdentifierParser.WriteFile(tempFilePath, currentDownload.Type, currentDownload.Version, false);

                bundleDownloader.Download();
                this.currentDownloader = bundleDownloader;

                // Incremented after the download starts, so the first bundle reports index 1 of
                // totalBundlesCount.
                this.currentBundleIndex += 1;
            }
        }

        private void OnFileDownloadFailed(string reason)
        {
            if (!this.CheckDiskSpaceError(reason))
            {
                Log.Warning(LogCategory.Content, 1, "Could not download assetbundle file: " + reason);
            }

            // currentDownload is not cleared here, so later ProcessDownloadQueue calls start no
            // further downloads.
            this.HasError = true;
            if (this.OnDownloadContentFailed != null)
            {
                this.OnDownloadContentFailed(reason);
            }            
        }

        private void OnFileDownloadFinished()
        {
            Log.Info(LogCategory.Content, 5, "Download finished: " + currentDownload);

            if (this.OnContentDownloadReportedStats != null)
            {
                this.OnContentDownloadReportedStats(this.currentDownloader.DownloadStats);
            }

            string tempFilePath = Path.Combine(this.contentPath, currentDownload.Name);
            // Rewrites the status as complete. From now on, scans list this bundle as local
            // content rather than partial.
            StatusIdentifierParser.WriteFile(
                tempFilePath,
                currentDownload.Type,
                currentDownload.Version,
                true);

            AddReadyContent(currentDownload);

            // Also records the bundle as local content in the in-memory list.
            this.localContentList.Add(currentDownload);
            // Clearing currentDownload lets the next ProcessDownloadQueue call start the next
            // queued bundle.
            currentDownload = null;
            this.currentDownloader = null;

            // Finishes when the last queued bundle completes.
            if (downloadQueue.Count <= 0)
            {
                this.Done = true;
                if (this.OnDownloadContentFinished != null)
                {
                    this.OnDownloadContentFinished();
                }
            }
        }

        private void OnFileDownloadProgressUpdate(long bytesDownloaded, long bytesTotal)
        {
            if (this.OnDownloadContentProgress != null)
            {
                this.OnDownloadContentProgress(currentBundleIndex, this.totalBundlesCount, bytesDownloaded, bytesTotal);
            }
        }
    }
}
