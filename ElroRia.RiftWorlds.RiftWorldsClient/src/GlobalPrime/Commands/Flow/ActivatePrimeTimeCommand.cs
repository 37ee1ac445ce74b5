/*
 * Starts the global Prime Time after waiting in turn for player data, the prime unlock and valid
 * payment data. Each wait ends by dispatching ActivatePrimeTimeSignal again rather than continuing
 * inline, so every attempt re-runs all checks. PrimeTimeService.IsPaymentsInfoValid carries state
 * between attempts and is set only in OnPricesDataLoaded.
 */
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.GeneralUtilities.Logging;
using ElroRia.RiftWorlds.RiftWorldsClient.GlobalPrime.Enums;
using ElroRia.RiftWorlds.RiftWorldsClient.GlobalPrime.Service;
using ElroRia.RiftWorlds.RiftWorldsClient.GlobalPrime.Signals.Flow;
using ElroRia.RiftWorlds.RiftWorldsClient.Initialization.Enum;
using ElroRia.RiftWorlds.RiftWorldsClient.Initialization.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.Payments.Service;
using ElroRia.RiftWorlds.RiftWorldsClient.Payments.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.Player.Service;
using ElroRia.RiftWorlds.RiftWorldsClient.Player.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.Time.Helpers;
using ElroRia.RiftWorlds.RiftWorldsClient.Tutorial.Services;

namespace ElroRia.RiftWorlds.RiftWorldsClient.GlobalPrime.Commands.Flow
{
	public class ActivatePrimeTimeCommand : Command
	{
		/// <summary>
		/// Delay passed to TimedActionHelper.SystemActionIn before payment initialization is
		/// requested again.
		/// </summary>
		private float retryDelay = 5f;

		public override void Execute()
		{
			var playerService = ServiceRegistry.Get<PlayerService>();
			if (!playerService.IsCurrentPlayerDataAvailable())
			{
				Log.Info(LogCategory.Application, 3, "Delaying Prime day activation till the player info is available.");
				SignalRegistry.Get<PlayerDataReceivedSignal>().AddListener(OnPlayerDataLoaded);
				return;
			}
			var tutorialConfigurationService = ServiceRegistry.Get<TutorialConfigurationService>();
			// Unlike the player data wait, a locked prime ends the attempt without leaving any
			// listener behind.
			if (!tutorialConfigurationService.IsPrimeUnlocked())
			{
				Log.Info(LogCategory.Application, 3, "Prime TIME activation failed, player level doesn't meet the requirements.");
				return;
			}
			var primeTimeService = ServiceRegistry.Get<PrimeTimeService>();
			var paymentsService = ServiceRegistry.Get<PaymentsService>();
			// Both conditions are needed: payment data being present is not enough until
			// OnPricesDataLoaded has set IsPaymentsInfoValid.
			if (paymentsService.IsPaymentDataAvailable() && primeTimeService.IsPaymentsInfoValid)
			{
				if (primeTimeService.IsValid())
				{
					Log.Info(LogCategory.Application, 3, "Prime Time is already running! Deactivating!");
					primeTimeService.Deactivate();
				}
				Log.Info(LogCategory.Application, 3, "Activating prime time!");
				primeTimeService.Activate();
				SignalRegistry<PrimeTypes>.Get<PrimeActivatedSignal>().Dispatch(PrimeTypes.GlobalPrimeTime);
				return;
			}
			var initializationStateModel = ModelRegistry.Get<InitializationStateModel>();
			// Subscribed before any request is scheduled, so the listener is in place before
			// InitializePaymentsSignal is dispatched.
			SignalRegistry.Get<PaymentsInitializedSignal>().AddListener(OnPricesDataLoaded);
			// Relies on enum order: at PaymentsInitialized or any later state, a new
			// InitializePaymentsSignal is scheduled after retryDelay; at an earlier state the
			// command only waits for the signal.
			if (initializationStateModel.CurrentState >= InitializationStates.PaymentsInitialized)
			{
				Log.Info(LogCategory.Application, 3, "Current shop data is invalid! Requesting!");
				TimedActionHelper.SystemActionIn(RequestPaymentInfoDelayed, retryDelay);
			}
		}

		private void RequestPaymentInfoDelayed()
		{
			SignalRegistry.Get<InitializePaymentsSignal>().Dispatch();
		}

		private void OnPlayerDataLoaded()
		{
			// Guarded with HasListener, so the removal is skipped when this handler is not
			// registered.
			if (SignalRegistry.Get<PlayerDataReceivedSignal>().HasListener(OnPlayerDataLoaded))
			{
				var signal = SignalRegistry.Get<PlayerDataReceivedSignal>();
				signal.RemoveListener(OnPlayerDataLoaded);
			}
			SignalRegistry.Get<ActivatePrimeTimeSignal>().Dispatch();
		}

		private void OnPricesDataLoaded()
		{
			if (SignalRegistry.Get<PaymentsInitializedSignal>().HasListener(OnPricesDataLoaded))
			{
				var signal = SignalRegistry.Get<PaymentsInitializedSignal>();
				signal.RemoveListener(OnPricesDataLoaded);
			}
			var primeTimeService = ServiceRegistry.Get<PrimeTimeService>();
			var paymentsService = ServiceRegistry.Get<PaymentsService>();
			if (paymentsService.IsPaymentDataAvailable())
			{
				// If payment data is still missing, the flag stays false, and the next attempt
				// subscribes and waits again.
				primeTimeService.IsPaymentsInfoValid = true;
			}
			SignalRegistry.Get<ActivatePrimeTimeSignal>().Dispatch();
		}
	}
}
