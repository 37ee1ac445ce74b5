/*
 * Handles a server connection made while in the meta game. It clears the lock the client service
 * holds, cancels a pending content-update requirement if all content is loaded, resets the
 * application, and resumes request processing. It then starts a version check. A one-shot listener
 * on initialization completion returns the app to the meta state, reloads the current screen and
 * resumes any background content download.
 */
namespace ElroRia.RiftWorlds.RiftWorldsClient.NetworkReliability.Commands.Connect
{
	using Communication;
	using Communication.Commands;
	using Communication.Manage;
	using Content.Services;
	using GeneralUtilities.Content;
	using GeneralUtilities.Logging;
	using Initialization.Model;
	using Initialization.Signals;
	using Network.Services;
	using UICommunication.InteractionLock;

	class OnConnectedInMetaCommand : Command
	{
		private OnInitializationSequenceCompleteSignal initializationCompletedSignal;

		public override void Execute()
		{
			RiftWorldsClientService clientService = ServiceRegistry.Get<RiftWorldsClientService>();
			// The client service lock is set by the disconnect commands. Clearing it here lifts
			// the input block they left while reconnecting.
			if (clientService.Lock != null)
			{
				clientService.Lock.Clear();
			}

			// The listener is registered before the dispatches below, so it is in place for any
			// completion that follows them. HasListener prevents adding it twice.
			this.AddListeners();

			ContentStageService contentStageService = ServiceRegistry.Get<ContentStageService>();
			ContentStage loadedContentStage = contentStageService.GetLoadedContentStage();
			if (loadedContentStage == ContentStage.Complete)
			{
				ModelRegistry.Get<InitializationStateModel>().ContentUpdateIsRequired = false;
			}

			SignalRegistry<bool>.Get<Application.Signals.ResetApplicationSignal>().Dispatch(false);

			RequestService requestService = ServiceRegistry.Get<RequestService>();
			requestService.StartProcessing();

			VersionCheck.Signals.CheckVersionSignal checkVersionSignal = SignalRegistry.Get<VersionCheck.Signals.CheckVersionSignal>();
			checkVersionSignal.Dispatch();
		}

		private void OnReInitialized()
		{
			// The listener removes itself first, so it runs once per connect.
			this.initializationCompletedSignal.RemoveListener(this.OnReInitialized);

			SignalRegistry<Application.Enum.ApplicationStates>.Get<Application.Signals.UpdateApplicationStateSignal>().Dispatch(Application.Enum.ApplicationStates.Meta);
			SignalRegistry.Get<UICommunication.Signals.ForceCurrentScreenDataReloadSignal>().Dispatch();

			var contentModel = ModelRegistry.Get<Content.Model.ContentModel>();
			Log.Info(LogCategory.ContentDownload, 3, "Do we need to continue download in the background? " + contentModel.IsPreDownloading);
			if (contentModel.IsPreDownloading)
			{
				ContentStageService contentStageService = ServiceRegistry.Get<ContentStageService>();
				// While required content is still missing, a visible interaction lock is added,
				// owned by the content downloader and given the all-required-content-ready signal.
				// Downloading then continues either way.
				if (!contentStageService.RequiredContentLoaded())
				{
					InteractionLockService interactionLockService = ServiceRegistry.Get<InteractionLockService>();
					interactionLockService.Add(LockTypes.Visible, LockOwners.ContentDownloader, SignalRegistry.Get<Content.Signals.AllRequiredContentIsReadySignal>());
				}
				Log.Info(LogCategory.ContentDownload, 3, "Yes! Continue downloading!");
				SignalRegistry.Get<Content.Signals.PrepareAllContentSignal>().Dispatch();
			}
		}

		private void AddListeners()
		{
			this.initializationCompletedSignal = SignalRegistry.Get<OnInitializationSequenceCompleteSignal>();
			if (!initializationCompletedSignal.HasListener(this.OnReInitialized))
			{
				this.initializationCompletedSignal.AddListener(this.OnReInitialized);
			}
		}
	}
}
