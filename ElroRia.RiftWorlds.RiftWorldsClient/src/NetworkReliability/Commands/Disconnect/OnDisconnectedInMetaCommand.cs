/*
 * Handles losing the server connection in the meta game. It interrupts any running initialization
 * and blocks input at once. A quarter second later it shows a connection error popup on the main
 * thread. Closing the popup stops request processing and disconnects. It then adds a lock held by
 * the client service for the connect command to clear, returns to the meta state and asks to
 * reconnect.
 */
namespace ElroRia.RiftWorlds.RiftWorldsClient.NetworkReliability.Commands.Disconnect
{
	using System;
	using Application.Enum;
	using Application.Signals;
	using Communication;
	using Communication.Commands;
	using Communication.Manage;
	using Communication.Services;
	using GeneralUtilities.Logging;
	using Initialization.Model;
	using Network.Services;
	using Network.Signals;
	using Time.Helpers;
	using UICommunication.Helpers;
	using UICommunication.InteractionLock;
	using UICommunication.Popup.Signals;
	using UICommunication.Popup.VOs;

	class OnDisconnectedInMetaCommand : Command
	{
		private Lock lockObj;

		public override void Execute()
		{
            Log.Info(LogCategory.Network, 3, "Server connection lost in meta game");

			if (ModelRegistry.Get<InitializationStateModel>().IsInitializationRunning)
			{
				ModelRegistry.Get<InitializationStateModel>().InitializationSequence.Interrupt();
			}

			InteractionLockService lockService = ServiceRegistry.Get<InteractionLockService>();
			this.lockObj = lockService.Add(LockTypes.Visible, LockOwners.NetworkRequestSystem, null);

			TimedActionHelper.SystemActionIn(ShowPopupDelayed, 0.25f);
		}

		private void ShowPopupDelayed()
		{
			InteractionLockService lockService = ServiceRegistry.Get<InteractionLockService>();
			// Locks are removed both here and again inside the delegate, because the delegate runs
			// later on the main thread.
			lockService.RemoveAll();

			ThreadDispatcherDelegate showPopup = delegate
			{
				lockService.RemoveAll();

            	PopupDataVO popupData = new PopupDataVO();
				popupData.Title = "error_serverconnection_title";
				popupData.Text = "error_serverconnection_message";

				Action onClose = () =>
				{
					RequestService requestService = ServiceRegistry.Get<RequestService>();
					bool clearPendingRequestsAndResponses = true;
					requestService.StopProcessing(clearPendingRequestsAndResponses);

					RiftWorldsClientService clientService = ServiceRegistry.Get<RiftWorldsClientService>();
					clientService.Disconnect();

					// The lock is stored on the client service so OnConnectedInMetaCommand can
					// clear it once the reconnect succeeds.
					Lock lockObj = lockService.Add(LockTypes.Visible, LockOwners.NetworkRequestSystem, null);
        			clientService.Lock = lockObj;
					
					SignalRegistry<ApplicationStates>.Get<UpdateApplicationStateSignal>().Dispatch(ApplicationStates.Meta);

					SignalRegistry.Get<ConnectToServerSignal>().Dispatch();
				};
				popupData.Action = onClose;

				ShowPopupSignal signal = SignalRegistry<PopupDataVO>.Get<ShowPopupSignal>();
				if (signal != null)
				{
					signal.Dispatch(popupData);
				}
			};
			
			ServiceRegistry.Get<ThreadDispatcherService>().DispatchOnMainThread(showPopup);
		}
	}
}
