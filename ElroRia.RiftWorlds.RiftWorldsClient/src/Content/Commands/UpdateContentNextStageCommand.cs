/*
 * Advances content downloading by one stage. It logs the required and loaded stages and announces
 * readiness when the loaded stage meets the required one. Unless everything is already loaded, it
 * then marks the next stage for pre-download in ContentModel. The download itself starts only when
 * the initialization model requires a content update.
 */
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.GeneralUtilities.Logging;
using ElroRia.RiftWorlds.RiftWorldsClient.Content.Services;
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.RiftWorldsClient.Content.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.Content.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.Initialization.Model;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Content.Commands
{
    class UpdateContentNextStageCommand : Command
    {
        public override void Execute()
        {
            Log.Info(LogCategory.GENERAL_LOG, 3, "UpdateContentNextStageCommand");
            ContentStageService contentStageService = ServiceRegistry.Get<ContentStageService>();
            Log.Info(LogCategory.GENERAL_LOG, 3, "Required content stage is: " + contentStageService.GetRequiredContentStage());
            Log.Info(LogCategory.GENERAL_LOG, 3, "Loaded content stage is: " + contentStageService.GetLoadedContentStage());

            // Dispatching the ready signals does not end the command; it still goes on to mark
            // later stages for pre-download.
            if (contentStageService.RequiredContentLoaded())
            {
                SignalRegistry.Get<RequiredContentLoadedSignal>().Dispatch();
                Log.Info(LogCategory.GENERAL_LOG, 3, "UpdateContentNextStageCommand: all required content for the current stage is ready, proceeding with the next steps");
                SignalRegistry.Get<AllRequiredContentIsReadySignal>().Dispatch();
            }

            ContentModel contentModel = ModelRegistry.Get<ContentModel>();

            // Only a loaded stage of EVERYTHING stops the chain, and IsPreDownloading is cleared
            // so nothing stays marked in progress.
            if(contentModel.LoadedContentStage == GeneralUtilities.Content.ContentStage.EVERYTHING)
            {
                contentModel.IsPreDownloading = false;
                Log.Info(LogCategory.GENERAL_LOG, 5, "All content stages have been loaded!");

                return;
            }

            // Enum arithmetic picks the stage whose underlying value is one above the last
            // downloaded stage.
            GeneralUtilities.Content.ContentStage nextStageToDownload = contentModel.LastDownloadedStage + 1;
            contentModel.PreDownloadStage = nextStageToDownload;
            contentModel.IsPreDownloading = true;

            InitializationStateModel initilizationModel = ModelRegistry.Get<InitializationStateModel>();

            if (initilizationModel.ContentUpdateIsRequired)
            {
                // The start signal is handed to the main-thread dispatcher instead of being
                // dispatched here; without a required update the pre-download state is set but
                // nothing starts.
                ServiceRegistry.Get<Communication.Services.ThreadDispatcherService>().DispatchOnMainThread(InvokeUnityContentUpdateStart);
            }
        }

        private static void InvokeUnityContentUpdateStart()
        {
            SignalRegistry.Get<UpdateContentStartSignal>().Dispatch();
        }
    }
}
