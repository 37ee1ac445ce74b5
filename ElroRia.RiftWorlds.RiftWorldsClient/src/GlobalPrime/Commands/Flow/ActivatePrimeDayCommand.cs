/*
 * Starts the global Prime Day once its preconditions hold. If player data has not arrived, it
 * subscribes to PlayerDataReceivedSignal and stops; the handler unsubscribes and dispatches
 * ActivatePrimeDaySignal to ask again. With data present, a locked prime only logs. Otherwise a
 * running Prime Day is deactivated, a new one is activated, and PrimeActivatedSignal is dispatched
 * with GlobalPrimeDay.
 */
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.GeneralUtilities.Logging;
using ElroRia.RiftWorlds.RiftWorldsClient.GlobalPrime.Enums;
using ElroRia.RiftWorlds.RiftWorldsClient.GlobalPrime.Service;
using ElroRia.RiftWorlds.RiftWorldsClient.GlobalPrime.Signals.Flow;
using ElroRia.RiftWorlds.RiftWorldsClient.Player.Service;
using ElroRia.RiftWorlds.RiftWorldsClient.Player.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.Tutorial.Services;

namespace ElroRia.RiftWorlds.RiftWorldsClient.GlobalPrime.Commands.Flow
{
	public class ActivatePrimeDayCommand : Command
	{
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
			if (!tutorialConfigurationService.IsPrimeUnlocked())
			{
				Log.Info(LogCategory.Application, 3, "Prime DAY activation failed, player level doesn't meet the requirements.");
			}
			else
			{
				var primeDayService = ServiceRegistry.Get<PrimeDayService>();
				// Deactivating first means a repeated activation restarts the Prime Day instead of
				// activating on top of one that is already running.
				if (primeDayService.IsValid())
				{
					Log.Info(LogCategory.Application, 3, "Prime DAY is already running. Deactivating it!");
					primeDayService.Deactivate();
				}
				primeDayService.Activate();
				SignalRegistry<PrimeTypes>.Get<PrimeActivatedSignal>().Dispatch(PrimeTypes.GlobalPrimeDay);
			}
		}

		private void OnPlayerDataLoaded()
		{
			var signal = SignalRegistry.Get<PlayerDataReceivedSignal>();
			// Removed before dispatching, so a later PlayerDataReceivedSignal does not trigger
			// this instance a second time.
			signal.RemoveListener(OnPlayerDataLoaded);

			SignalRegistry.Get<ActivatePrimeDaySignal>().Dispatch();
		}
	}
}
