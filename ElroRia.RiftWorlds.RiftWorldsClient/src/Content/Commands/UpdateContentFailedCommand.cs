/*
 * Handles a failed content update by detaching the downloader from GameUpdateSignal and rolling
 * ContentModel.LastDownloadedStage back to the loaded stage, then branching on IsPreDownloading.
 * In the foreground case it clears interaction locks and shows an error popup on the main thread,
 * and the popup's action reports a Disconnected network state. In the pre-download case it shows
 * nothing and checks the connection every retryInterval seconds until it is Connected, then
 * dispatches PrepareAllContentSignal to start content preparation again.
 */
using System;
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.RiftWorldsClient.UICommunication.InteractionLock;
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.RiftWorldsClient.UICommunication.Popup.VOs;
using ElroRia.RiftWorlds.GeneralUtilities.Logging;
using ElroRia.RiftWorlds.Communication.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.Content.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.Network.Enums;
using ElroRia.RiftWorlds.RiftWorldsClient.Network.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.Network.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.Time.Helpers;
using ElroRia.RiftWorlds.RiftWorldsClient.Time.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.UICommunication.Popup.Signals;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.RiftWorldsClient.Content.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Content.Commands
{
    internal class UpdateContentFailedCommand : Command
    {
        /// <summary>
        /// Retry download every N seconds
        /// </summary>
        private float retryInterval = 1f;

        public override void Execute()
        {
            Log.Info(LogCategory.Content, 3, "UpdateContentFailedCommand");

            // Unbinding comes first, so the downloader command stops running on later
            // GameUpdateSignal dispatches whichever branch follows.
            SignalRegistry.UnBind<GameUpdateSignal, UpdateContentDownloaderCommand>();

            var contentModel = ModelRegistry.Get<ContentModel>();

            // Rolling the stage back to what is actually loaded keeps the failed download from
            // being recorded as completed.
            contentModel.LastDownloadedStage = contentModel.LoadedContentStage;

            if (!contentModel.IsPreDownloading)
            {
                // The lock removal and popup are wrapped in a delegate and handed to
                // ThreadDispatcherService, so they run on the main thread rather than on the
                // thread executing this command.
                ThreadDispatcherDelegate // An action to execute on the main thread
                    updateContentErrorPopup = () =>
                        {
                            var interactionLockService = ServiceRegistry.Get<InteractionLockService>();
                            // All interaction locks are released before the popup shows, so a lock
                            // left by the interrupted download cannot block it.
                            interactionLockService.RemoveAll();

                            var popupData = new PopupDataVO
                                                {
                                                    Title = "error_contentdownload_title",
                                                    Text = "error_contentdownload_message",
                                                    Action =
                                                        () =>
                                                        SignalRegistry
                                                        <NetworkConnectionStates>
                                                        .Get<UpdateNetworkConnectionStateSignal>().Dispatch(
                                                            NetworkConnectionStates.Disconnected)
                                                };
                            var showPopupSignal = SignalRegistry<PopupDataVO>.Get<ShowPopupSignal>();
                            // If no ShowPopupSignal is registered, the popup is skipped silently,
                            // though the locks have already been removed.
                            if (showPopupSignal != null)
                            {
                                showPopupSignal.Dispatch(popupData);
                            }
                        };

                ServiceRegistry.Get<ThreadDispatcherService>().DispatchOnMainThread(updateContentErrorPopup);
            }
            else
            {
                // Background pre-downloads fail quietly, and the first connection check runs after
                // retryInterval, which is 1 second.
                TimedActionHelper.SystemActionIn(RetryDownloadContent, retryInterval);
            }
        }

        private void RetryDownloadContent()
        {
            // While the state is anything other than Connected, this method reschedules itself
            // every retryInterval with no attempt limit. Once connected, it dispatches
            // PrepareAllContentSignal once and stops polling.
            if (
                ModelRegistry.Get<NetworkConnectionStateModel>().ConnectionState ==
                NetworkConnectionStates.Connected)
            {
                Log.Info(
                    LogCategory.Content,
                    3,
                    "Retrying to download required content in the background due to download error!");
                var prepareAllContentSignal = SignalRegistry.Get<PrepareAllContentSignal>();
                prepareAllContentSignal.Dispatch();
            }
            else
            {
                Log.Info(
                    LogCategory.Content,
                    3,
                    "Retrying to download required content: Still disconnected, waiting for reconnect...");

                TimedActionHelper.SystemActionIn(RetryDownloadContent, retryInterval);
            }
        }
    }
}
