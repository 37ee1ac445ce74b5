/*
 * Loads content bundles already on disk. It reports the LoadingLocalContent initialization state
 * and asks ContentDownloader for the ready content under the content path. It hands each
 * identifier not yet in ContentModel to the asset bundle processor and records it only when
 * processing succeeds. It then promotes LastDownloadedStage to LoadedContentStage and raises
 * LoadContentFinishedSignal, which ContentConfigEntry binds to UpdateContentNextStageCommand.
 */
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.RiftWorldsClient.Content.External;
using ElroRia.RiftWorlds.RiftWorldsClient.Content.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.Content.Signals;
using ElroRia.RiftWorlds.GeneralUtilities.Content;
using ElroRia.RiftWorlds.GeneralUtilities.Logging;
using System.Collections.Generic;
using ElroRia.RiftWorlds.GeneralUtilities;
using ElroRia.RiftWorlds.RiftWorldsClient.Helpers.External;
using ElroRia.RiftWorlds.RiftWorldsClient.Initialization.Enums;
using ElroRia.RiftWorlds.RiftWorldsClient.Initialization.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Content.Commands
{
	internal class LoadContentStartCommand : Command
	{
		public override void Execute()
		{
			var initializationSignal = SignalRegistry<InitializationStates>.Get<UpdateInitializationStateSignal>();
			initializationSignal.Dispatch(InitializationStates.LoadingLocalContent);
			
			IPathProvider pathProvider = ExternalDependenciesRegistry.Get<IPathProvider>();
			List<ContentIdentifier> readyContent = ContentDownloader.GetLocalReadyContent(pathProvider.ContentPath);

			IAssetBundleProcessor processor = ExternalDependenciesRegistry.Get<IAssetBundleProcessor>();
			ContentModel contentModel = ModelRegistry.Get<ContentModel>();
			for (int i = 0; i < readyContent.Count; i++)
			{
				ContentIdentifier identifier = readyContent[i];
				// Skipping identifiers already in the model keeps a repeated load from processing
				// the same bundle twice.
				if (!contentModel.ContentLoaded(identifier))
				{
	                // A bundle that fails to process is not recorded, so a later run tries it
	                // again; with DummyAssetBundleProcessor nothing is ever recorded.
	                if (processor.ProcessLocalAssetBundle(identifier))
	                {
	                    contentModel.AddLoadedContent(identifier);
	                }
				}
			}

            Log.Info(LogCategory.Content, (int)LogSubCategory.Setup, "Changing loaded content stage " + contentModel.LoadedContentStage + " to " + contentModel.LastDownloadedStage);

            // The stage is promoted even when some bundles failed to process.
            contentModel.LoadedContentStage = contentModel.LastDownloadedStage;
            SignalRegistry.Get<LoadContentFinishedSignal>().Dispatch();
		}
	}
}
