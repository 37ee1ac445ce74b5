/*
 * Forwards lock decisions to the UI by queuing delegates onto the main thread through
 * ThreadDispatcherService. Lock sends SetInteractiveSignal with the inverted flag and the Server
 * blocking source. SetLoadingOverlayEnabled decides on the main thread whether the overlay shows
 * its detailed state. It bases that on the application, initialization, network and content
 * models, then dispatches ShowLoadingOverlaySignal. Model state is read when the delegate runs,
 * not when the method is called.
 */
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.Communication.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.Application.Enum;
using ElroRia.RiftWorlds.RiftWorldsClient.Application.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.Content.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.Content.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.Initialization.Enums;
using ElroRia.RiftWorlds.RiftWorldsClient.Initialization.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.Network.Enums;
using ElroRia.RiftWorlds.RiftWorldsClient.Network.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.UICommunication.Enums;
using ElroRia.RiftWorlds.RiftWorldsClient.UICommunication.LoadingOverlay.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.WindowManager.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.UICommunication.Helpers {
	internal static class InteractionLockHelper {
        /// <summary>
        /// Blocked true dispatches interactive false. The blocking source is Server whoever the
        /// caller is.
        /// </summary>
        public static void Lock(bool blocked) 
        {
            ThreadDispatcherDelegate del = () => {
                SignalRegistry<bool, BlockingSources>.Get<SetInteractiveSignal>().Dispatch(!blocked, BlockingSources.Server);
            };
            ServiceRegistry.Get<ThreadDispatcherService>().DispatchOnMainThread(del);
        }

        public static void SetLoadingOverlayEnabled(bool enabled)
        {
            // State is read inside the delegate, so it reflects the models at the moment the main
            // thread runs it.
            ThreadDispatcherDelegate del = () =>
            {
                ApplicationStateModel applicationStateModel = ModelRegistry.Get<ApplicationStateModel>();
                ApplicationStates state = applicationStateModel.ApplicationState;

                InitializationStateModel initializationStateModel = ModelRegistry.Get<InitializationStateModel>();
                InitializationStates initializationState = initializationStateModel.CurrentState;

                NetworkConnectionStateModel networkConnectionStateModel = ModelRegistry.Get<NetworkConnectionStateModel>();
                NetworkConnectionStates connectionState = networkConnectionStateModel.ConnectionState;

                // Keeps the context's default overlay state unless the detailed case below
                // applies.
                LoadingOverlayContext loadingOverlayContext = new LoadingOverlayContext();
                ContentModel contentModel = ModelRegistry.Get<ContentModel>();
                ContentStageService contentStageService = ServiceRegistry.Get<ContentStageService>();
                // Pre-downloading counts only once the content stage service reports it has
                // reached its lock point.
                bool isPreDownloading = contentModel.IsPreDownloading && contentStageService.HasReachedLockPoint;
                bool isInitialDownloading = initializationState == InitializationStates.DownloadingContent &&
                                            (state == ApplicationStates.Initialization);
                // Example: content is downloading during application initialization, but the
                // connection is not Connected. The overlay then keeps its default state.
                bool showDetailedUI = (isPreDownloading || isInitialDownloading) &&
                                      connectionState == NetworkConnectionStates.Connected;

                if (showDetailedUI)
                {
                    loadingOverlayContext.LoadingOverlayState = LoadingOverlayStates.Detailed;
                }

                // The context is built and sent even when enabled is false.
                ShowLoadingOverlaySignal signal = SignalRegistry<bool, LoadingOverlayContext>.Get<ShowLoadingOverlaySignal>();
                // A null signal from the registry skips the dispatch.
                if (signal != null)
                {
                    signal.Dispatch(enabled, loadingOverlayContext);
                }
            };
            ServiceRegistry.Get<ThreadDispatcherService>().DispatchOnMainThread(del);
        }
    }
}
