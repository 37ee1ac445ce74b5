/*
 * Activates the Prime Time sale once two things are ready: player data, and payment data that
 * PrimeTimeService accepts as valid. Missing player data is waited for through
 * PlayerDataReceivedSignal. Missing or invalid payment data subscribes OnPricesDataLoaded to
 * PaymentsInitializedSignal. Once initialization has reached LoadingPlayerData, the command also
 * schedules a payments re-initialization after retryDelay. Each wait ends by dispatching
 * ActivatePrimeTimeSignal, which runs the full check again. The retry counter is an instance
 * field, reset to zero when payment data arrives or when the limit is passed.
 */
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.GeneralUtilities.Logging;
using ElroRia.RiftWorlds.RiftWorldsClient.ContentGate.Helpers;
using ElroRia.RiftWorlds.RiftWorldsClient.ContentGate.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.Initialization.Enums;
using ElroRia.RiftWorlds.RiftWorldsClient.Initialization.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.Payments.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.Payments.Service;
using ElroRia.RiftWorlds.RiftWorldsClient.Payments.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.Player.Service;
using ElroRia.RiftWorlds.RiftWorldsClient.Player.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.PrimeEvent.Enums;
using ElroRia.RiftWorlds.RiftWorldsClient.PrimeEvent.Service;
using ElroRia.RiftWorlds.RiftWorldsClient.PrimeEvent.Signals.Flow;
using ElroRia.RiftWorlds.RiftWorldsClient.Time.Helpers;

namespace ElroRia.RiftWorlds.RiftWorldsClient.PrimeEvent.Commands.Flow
{
	/// <summary>
	/// Responsible for activating the "Prime Time" sale process.
	/// </summary>
	internal class ActivatePrimeTimeCommand : Command
	{
		/// <summary>
		/// This delay is handed to TimedActionHelper before payments initialization is requested
		/// again.
		/// </summary>
		private const float retryDelay = 5f;
		/// <summary>
		/// The counter is incremented before the comparison. Attempts 1 to 25 schedule a request;
		/// attempt 26 resets the counter to 0 and gives up.
		/// </summary>
		private const int shopInfoReloadRetryLimit = 25;

		private int currentShopInfoReloadAttempt = 0;

		public override void Execute()
		{
			PlayerService playerService = ServiceRegistry.Get<PlayerService>();
			if (playerService.IsCurrentPlayerDataAvailable() == false)
			{
				Log.Info(LogCategory.Prime, "Delaying Prime day activation till the player info is available.");
				SignalRegistry.Get<PlayerDataReceivedSignal>().AddListener(OnPlayerDataLoaded);
				return;
			}

			PrimeTimeService primeService = ServiceRegistry.Get<PrimeTimeService>();

			PaymentsService paymentService = ServiceRegistry.Get<PaymentsService>();
			if (paymentService.IsPaymentDataAvailable() == false || primeService.IsPaymentsInfoValid == false)
			{
				InitializationStateModel initStateModel = ModelRegistry.Get<InitializationStateModel>();
				// The listener is added before the state and limit checks. So even when this call
				// returns without scheduling a request, a later PaymentsInitializedSignal still
				// re-triggers activation.
				SignalRegistry.Get<PaymentsInitializedSignal>().AddListener(OnPricesDataLoaded);
				// The comparison relies on the enum order. Only from LoadingPlayerData onward is a
				// re-request scheduled; earlier states just wait for payments to finish
				// initializing on their own.
				if (initStateModel.CurrentState >= InitializationStates.LoadingPlayerData)
				{
					currentShopInfoReloadAttempt++;
					if (currentShopInfoReloadAttempt > shopInfoReloadRetryLimit)
					{
						currentShopInfoReloadAttempt = 0;
						Log.Info(LogCategory.Prime, "Unable to reload shop information, Prime time activation failed because the retry limit is reached. Retry limit: " + shopInfoReloadRetryLimit);
						return;
					}
					
					Log.Info(LogCategory.Prime, "Current shop data is invalid! Requesting! Retry attempt: " + currentShopInfoReloadAttempt);
					TimedActionHelper.SystemActionIn(RequestPaymentInfoDelayed, retryDelay);
					return;
				}

				return;
			}

			// An already running Prime Time is deactivated first, so Activate always starts from
			// an inactive service.
			if (primeService.IsValid())
			{
				Log.Info(LogCategory.Prime, "Prime Time is already running! Deactivating!");
				primeService.Deactivate();
			}

			// try to activate prime time
			if (primeService.Activate())
			{
				ContentGateService gateService = ServiceRegistry.Get<ContentGateService>();
				// Below the gate, the popup is recorded as displayed instead of being shown.
				if (gateService.IsContentUnlocked(ContentGateTypes.PrimeActivation) == false)
				{
					SignalRegistry<PrimeTypes>.Get<PrimePopupDisplayedSignal>().Dispatch(PrimeTypes.GlobalPrimeTime);
					Log.Info(LogCategory.Prime, "Prime TIME activated without displaying popup because player level doesn't meet the requirements.");
				}

				Log.Info(LogCategory.Prime, "Activating prime time!");
				SignalRegistry<PrimeTypes>.Get<PrimeActivatedSignal>().Dispatch(PrimeTypes.GlobalPrimeTime);
			}
		}
		
		/// <summary>
		/// Its result comes back through PaymentsInitializedSignal, which lands in
		/// OnPricesDataLoaded.
		/// </summary>
		private void RequestPaymentInfoDelayed()
		{
			SignalRegistry.Get<InitializePaymentsSignal>().Dispatch();
		}

		private void OnPlayerDataLoaded()
		{
			// The HasListener guard avoids removing a handler that is no longer registered.
			if (SignalRegistry.Get<PlayerDataReceivedSignal>().HasListener(OnPlayerDataLoaded))
			{
				SignalRegistry.Get<PlayerDataReceivedSignal>().RemoveListener(OnPlayerDataLoaded);
			}

			SignalRegistry.Get<ActivatePrimeTimeSignal>().Dispatch();
		}

		private void OnPricesDataLoaded()
		{
			if (SignalRegistry.Get<PaymentsInitializedSignal>().HasListener(OnPricesDataLoaded))
			{
				SignalRegistry.Get<PaymentsInitializedSignal>().RemoveListener(OnPricesDataLoaded);
			}

			PrimeTimeService primeService = ServiceRegistry.Get<PrimeTimeService>();
			PaymentsService paymentService = ServiceRegistry.Get<PaymentsService>();
			// If the data is still unavailable, the flag stays unchanged. The re-dispatch below
			// then takes the retry path again and increments the counter.
			if (paymentService.IsPaymentDataAvailable())
			{
				currentShopInfoReloadAttempt = 0;
				primeService.IsPaymentsInfoValid = true;
			}

			SignalRegistry.Get<ActivatePrimeTimeSignal>().Dispatch();
		}
	}
}
