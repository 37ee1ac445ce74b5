/*
 * Starts a content download for the required content stage, or for the model's pre-download stage
 * when pre-downloading. When not pre-downloading, it adds a visible interaction lock owned by the
 * content downloader and tied to UpdateContentFinishedSignal, and it reports the
 * DownloadingContent state. It builds the index file URL from the content address, branch,
 * platform and content version. It then creates a ContentDownloader that saves the new index under
 * Temp and bundles under the content path. Last, it binds UpdateContentDownloaderCommand to
 * GameUpdateSignal so the queue advances on each game update until UpdateContentFinishedCommand
 * unbinds it.
 */
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.RiftWorldsClient.Content.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.Content.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.Content.Signals;
using ElroRia.RiftWorlds.GeneralUtilities.Content;
using ElroRia.RiftWorlds.GeneralUtilities.Logging;
using ElroRia.RiftWorlds.RiftWorldsClient.Network.External;
using ElroRia.RiftWorlds.RiftWorldsClient.Helpers.External;
using System.IO;
using ElroRia.RiftWorlds.RiftWorldsClient.UICommunication.Helpers;
using ElroRia.RiftWorlds.RiftWorldsClient.UICommunication.InteractionLock;
using ElroRia.RiftWorlds.RiftWorldsClient.Version.External;
using ElroRia.RiftWorlds.RiftWorldsClient.UICommunication.Signals.InteractionLock;
using ElroRia.RiftWorlds.RiftWorldsClient.Initialization.Enums;
using ElroRia.RiftWorlds.RiftWorldsClient.Initialization.Signals;
using ElroRia.RiftWorlds.Communication.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.Time.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.Platform;
using ElroRia.RiftWorlds.GeneralUtilities;
using ElroRia.RiftWorlds.RiftWorldsClient.Tracking.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Content.Commands
{
	internal class UpdateContentStartCommand : Command
	{
		public override void Execute()
		{
            Log.Info(LogCategory.Content, (int)LogSubCategory.Setup, "UpdateContentStartCommand");
            
			UpdateContentService updateService = ServiceRegistry.Get<UpdateContentService>();
			// A running downloader means a start is already under way; returning keeps a second
			// downloader from replacing it and a second pump command from being bound.
			if (updateService.ContentDownloader != null && updateService.ContentDownloader.IsRunning)
			{
				Log.Warning(LogCategory.Content, 1, "ContentUpdater already running! Ignoring duplicate start request!");
				return;
			}
			
            UpdateContentFinishedSignal updateContentFinishedSignal = SignalRegistry.Get<UpdateContentFinishedSignal>();
            ContentModel contentModel = ModelRegistry.Get<ContentModel>();
            if(!contentModel.IsPreDownloading)
            {
                InteractionLockService lockService = ServiceRegistry.Get<InteractionLockService>();
                lockService.Add(LockTypes.Visible, LockOwners.ContentDownloader, updateContentFinishedSignal);

                var updateInitializationStateSignal = SignalRegistry<InitializationStates>.Get<UpdateInitializationStateSignal>();
                updateInitializationStateSignal.Dispatch(InitializationStates.DownloadingContent);
            }

			string platformPath = ExternalDependenciesRegistry.Get<IServerEndpointProvider>().GetContentPlatformPath();
			string contentAddress = ExternalDependenciesRegistry.Get<IServerEndpointProvider>().GetContentAddress();

			int contentVersion = ExternalDependenciesRegistry.Get<IVersionInformationProvider>().GetContentVersion();
			// With address A, branch path B, platform P and content version 12, the URL is
			// A/content/B/P/index/12/content.txt.
			string versionFileUrl = contentAddress + "/content/" + BranchHelper.GetCurrentBranchPath() + "/" + platformPath + "/index/" + contentVersion + "/content.txt";

            Log.Info(LogCategory.Content, (int)LogSubCategory.Content, "VersionFileUrl: " + versionFileUrl);

			IPathProvider pathProvider = ExternalDependenciesRegistry.Get<IPathProvider>();
			string tempDownloadFolder = Path.Combine(pathProvider.PersistentDataPath, "Temp");
			string newVersionsFileSavePath = Path.Combine(tempDownloadFolder, "content_new.txt");
			string contentFolder = pathProvider.ContentPath;

			ContentStage contentStage = ServiceRegistry.Get<ContentStageService>().GetRequiredContentStage();
            // The required stage is still queried first, then replaced by PreDownloadStage while
            // pre-downloading.
            if (contentModel.IsPreDownloading)
            {
                contentStage = contentModel.PreDownloadStage;
            }

			Log.Info(LogCategory.Content, (int)LogSubCategory.Content, "Downloading content for stage: " + contentStage);

			SignalRegistry<ContentStage, bool>.Get<TrackClientFunnelDownloadSignal>().Dispatch(contentStage, false);

			// Assigning through the property moves UpdateContentService's event handlers from any
			// previous downloader onto this one before the download starts.
			updateService.ContentDownloader = new ContentDownloader(versionFileUrl, newVersionsFileSavePath, contentFolder);
			updateService.ContentDownloader.UpdateAssetBundles(contentStage);

			// LastDownloadedStage is set as soon as the download starts, not on completion;
			// LoadContentStartCommand later copies it to LoadedContentStage.
			ModelRegistry.Get<ContentModel>().LastDownloadedStage = contentStage;

            GameUpdateSignal gameUpdateSignal = SignalRegistry.Get<GameUpdateSignal>();
			// Binding comes last, so the per-update command only runs once the downloader exists
			// and has its stage queued.
			SignalRegistry.Bind(gameUpdateSignal, new UpdateContentDownloaderCommand());
		}
	}
}
