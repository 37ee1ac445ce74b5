/*
 * Handles a reconnect during a fight. It clears the client service's lock, registers a listener
 * for the initialization-complete signal, switches the app state to Initialization, restarts
 * request processing and dispatches a version check. When initialization completes,
 * OnReInitialized unsubscribes itself, returns the app state to Fight and replays cached
 * auto-retry requests. If a background content download was running, it resumes that download and
 * adds a visible interaction lock while required content is still missing. AddListeners runs
 * before the state change and version check, so a completion raised during that chain still
 * reaches the listener.
 */
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.GeneralUtilities.Content;
using ElroRia.RiftWorlds.GeneralUtilities.Logging;
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.RiftWorldsClient.Application.Enum;
using ElroRia.RiftWorlds.RiftWorldsClient.Application.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.Content.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.Content.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.Content.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.Initialization.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.Initialization.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.Network.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.NetworkReliability.Signals.Connect;
using ElroRia.RiftWorlds.RiftWorldsClient.UICommunication.InteractionLock;
using ElroRia.RiftWorlds.RiftWorldsClient.VersionCheck.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.NetworkReliability.Commands.Connect
{
    internal class OnConnectedInFightCommand : Command
    {
        /// <summary>
        /// Kept so OnReInitialized can remove itself from the same signal instance it was added to.
        /// </summary>
        private OnInitializationSequenceCompleteSignal initializationCompletedSignal;
        
        public override void Execute()
        {
            RiftWorldsClientService riftWorldsClientService = ServiceRegistry.Get<RiftWorldsClientService>();
            // The lock is stored here by the retry action of the disconnect popup in
            // OnDisconnectedInFightCommand. It is cleared once the connection is back, so that
            // visible lock does not stay up.
            if (riftWorldsClientService.Lock != null)
            {
                riftWorldsClientService.Lock.Clear();
            }

            AddListeners();
            
            ContentStageService contentStageService = ServiceRegistry.Get<ContentStageService>();
            if(contentStageService.GetLoadedContentStage() == ContentStage.Required)
            {
                // we don't need to finish the initialization command, because we already have required content downloaded if it's required to download a patch
                InitializationStateModel initModel = ModelRegistry.Get<InitializationStateModel>();
                initModel.ContentUpdateIsRequired = false;
            }
            
            UpdateApplicationStateSignal updateAppStateSignal = SignalRegistry<ApplicationStates>.Get<UpdateApplicationStateSignal>();
            updateAppStateSignal.Dispatch(ApplicationStates.Initialization);

            RequestService requestService = ServiceRegistry.Get<RequestService>();
            requestService.StartProcessing();

            CheckVersionSignal checkVersionSignal = SignalRegistry.Get<CheckVersionSignal>();
            checkVersionSignal.Dispatch();
        }

        private void OnReInitialized()
        {
            Log.Info(LogCategory.Network, this, "Reinitialized after disconnected in fight");
            // Removed before any other work, so a later initialization completion does not run
            // this fight-resume logic again.
            initializationCompletedSignal.RemoveListener(OnReInitialized);
            SignalRegistry<ApplicationStates>.Get<UpdateApplicationStateSignal>().Dispatch(ApplicationStates.Fight);

            RequestService requestService = ServiceRegistry.Get<RequestService>();
            requestService.ProcessCachedAutoRetryRequests();

            ContentModel contentModel = ModelRegistry.Get<ContentModel>();
            Log.Info(LogCategory.Network, this, "Do we need to continue download in the background? " + contentModel.IsPreDownloading);
            if (contentModel.IsPreDownloading)
            {
                ContentStageService contentStageService = ServiceRegistry.Get<ContentStageService>(); 
                // Interaction is blocked only while required content is missing. The lock is
                // registered with AllRequiredContentIsReadySignal under the content downloader
                // owner.
                if (contentStageService.RequiredContentLoaded() == false)
                {
                    InteractionLockService interactionLockService = ServiceRegistry.Get<InteractionLockService>();
                    interactionLockService.Add(LockTypes.Visible, LockOwners.ContentDownloader, SignalRegistry.Get<AllRequiredContentIsReadySignal>());
                }
                Log.Info(LogCategory.Network, this, "Yes! Continue downloading!");
                SignalRegistry.Get<PrepareAllContentSignal>().Dispatch();   
            }
        }

        private void AddListeners()
        {
            initializationCompletedSignal = SignalRegistry.Get<OnInitializationSequenceCompleteSignal>();
            // The HasListener check stops repeated reconnects from registering OnReInitialized
            // more than once, which could run it several times per completion.
            if (!initializationCompletedSignal.HasListener(OnReInitialized))
            {
                initializationCompletedSignal.AddListener(OnReInitialized);
            }
        }
    }
}
