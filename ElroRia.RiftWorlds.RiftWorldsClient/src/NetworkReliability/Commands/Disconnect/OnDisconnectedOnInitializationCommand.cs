/*
 * Handles losing the connection during initialization. It blocks input and makes one reconnect
 * attempt after a one-second delay. When the attempt counter passes one, it shows an error popup
 * instead. Closing that popup retries at once. The popupShown flag makes further Execute calls do
 * nothing while the popup is up.
 */
namespace ElroRia.RiftWorlds.RiftWorldsClient.NetworkReliability.Commands.Disconnect
{
	using System;
	using Communication;
	using Communication.Commands;
	using Communication.Manage;
	using Network.Services;
	using Time.Helpers;
	using UICommunication.Helpers;
	using UICommunication.InteractionLock;
	using GeneralUtilities.Logging;
	using UICommunication.Popup.Signals;
	using UICommunication.Popup.VOs;
	using Communication.Services;
	using RiftWorlds.RiftWorldsClient.Network.Signals;
	using ElroRia.RiftWorlds.RiftWorldsClient.Application.Signals;
	using ElroRia.RiftWorlds.RiftWorldsClient.Application.Enum;

	class OnDisconnectedOnInitializationCommand : Command
	{
		private const float interval = 1f;
		private const int retryAttempts = 1;

		/// <summary>
		/// Counts attempts across calls on this instance and is reset to 0 whenever the popup is
		/// shown.
		/// </summary>
		private int currentAttempt;
		private Lock lockObj;
        private bool popupShown;

        public override void Execute()
		{
            if (popupShown)
            {
                // Return if we are already in the popup lock state.
                return;
            }

			InteractionLockService lockService = ServiceRegistry.Get<InteractionLockService>();
			lockService.RemoveAll();
			// The same lock is kept here and on the client service, so either a later connect
			// command or ShowConnectionErrorAlert can clear it.
			this.lockObj = lockService.Add(LockTypes.Visible, LockOwners.NetworkRequestSystem, null);

            RiftWorldsClientService clientService = ServiceRegistry.Get<RiftWorldsClientService>();
            clientService.Lock = this.lockObj;
			
			TimedActionHelper.SystemActionIn(OnTimedEvent, interval);
		}

		private void OnTimedEvent()
		{
			this.currentAttempt++;

			// After Execute, the timed call raises the count to 1 and reconnects. A later call on
			// this instance raises it to 2, which resets it to 0 and shows the popup instead.
			if (this.currentAttempt > 1)
			{
				this.currentAttempt = 0;

				Log.Info(LogCategory.Network, 1, DateTime.Now.ToString("h:mm:ss tt -") + " Server Reconnect Failed");
	            this.popupShown = true;
				this.ShowConnectionErrorAlert();
				return;
			}

			Log.Info(LogCategory.Network, 1, DateTime.Now.ToString("h:mm:ss tt -") + " Server Connection Attempt " + this.currentAttempt);

			RequestService requestService = ServiceRegistry.Get<RequestService>();
			bool clearPendingRequestsAndResponses = true;
			// Pending requests and responses are discarded and the client is disconnected before
			// the fresh connect is dispatched.
			requestService.StopProcessing(clearPendingRequestsAndResponses);

			RiftWorldsClientService clientService = ServiceRegistry.Get<RiftWorldsClientService>();
			clientService.Disconnect();

            SignalRegistry.Get<ConnectToServerSignal>().Dispatch();
		}

        private void ShowConnectionErrorAlert()
		{
			this.lockObj.Clear();

			InteractionLockService lockService = ServiceRegistry.Get<InteractionLockService>();
			lockService.RemoveAll();

			ThreadDispatcherDelegate showPopup =  delegate
			{
				PopupDataVO popupData = new PopupDataVO();
				popupData.Title = "error_serverconnection_title";
				popupData.Text = "error_serverconnection_message";

                // Closing the popup clears the flag and calls OnTimedEvent directly, which makes
                // attempt 1 a reconnect because the counter was reset to 0.
                popupData.Action = delegate { this.popupShown = false; this.OnTimedEvent(); };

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
