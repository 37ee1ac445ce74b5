/*
 * Activates the Prime Day sale once player data is loaded. If the data is not there yet, the
 * command listens for PlayerDataReceivedSignal and later re-dispatches ActivatePrimeDaySignal, so
 * the whole check runs again from the start. A Prime Day that is already valid is deactivated
 * before Activate is tried, so a fresh activation replaces it. On a successful activation, players
 * below the PrimeActivation gate get the popup marked as displayed, and PrimeActivatedSignal is
 * sent in every case.
 */
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.GeneralUtilities.Logging;
using ElroRia.RiftWorlds.RiftWorldsClient.ContentGate.Helpers;
using ElroRia.RiftWorlds.RiftWorldsClient.ContentGate.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.Player.Service;
using ElroRia.RiftWorlds.RiftWorldsClient.Player.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.PrimeEvent.Enums;
using ElroRia.RiftWorlds.RiftWorldsClient.PrimeEvent.Service;
using ElroRia.RiftWorlds.RiftWorldsClient.PrimeEvent.Signals.Flow;

namespace ElroRia.RiftWorlds.RiftWorldsClient.PrimeEvent.Commands.Flow
{
	/// <summary>
	/// Responsible for activating the "Prime Day" sale process.
	/// </summary>
	internal class ActivatePrimeDayCommand : Command
	{
		public override void Execute()
		{
			PlayerService playerService = ServiceRegistry.Get<PlayerService>();
			// Without player data, the activation cannot be decided yet, so the command only
			// subscribes and returns.
			if (playerService.IsCurrentPlayerDataAvailable() == false)
			{
				Log.Info(LogCategory.Prime, "Delaying Prime day activation till the player info is available.");
				SignalRegistry.Get<PlayerDataReceivedSignal>().AddListener(OnPlayerDataLoaded);
				return;
			}

			PrimeDayService primeService = ServiceRegistry.Get<PrimeDayService>();
			if (primeService.IsValid())
			{
				Log.Info(LogCategory.Prime, "Prime DAY is already running. Deactivating it!");
				// Deactivating first means Activate always starts from an inactive service, even
				// when the server resends Prime Day info.
				primeService.Deactivate();
			}

			// try to activate prime day
			if (primeService.Activate())
			{
				ContentGateService gateService = ServiceRegistry.Get<ContentGateService>();
				// Below the gate, the popup is recorded as displayed through
				// PrimePopupDisplayedSignal instead of being shown, so it does not appear later.
				if (gateService.IsContentUnlocked(ContentGateTypes.PrimeActivation) == false)
				{
					SignalRegistry<PrimeTypes>.Get<PrimePopupDisplayedSignal>().Dispatch(PrimeTypes.GlobalPrimeDay);
					Log.Info(LogCategory.Prime, "Prime DAY activated without popup displayed because of the player level.");
				}
				
				SignalRegistry<PrimeTypes>.Get<PrimeActivatedSignal>().Dispatch(PrimeTypes.GlobalPrimeDay);
			}
		}

		private void OnPlayerDataLoaded()
		{
			// The listener is removed first so that one player-data event triggers exactly one
			// retry.
			SignalRegistry.Get<PlayerDataReceivedSignal>().RemoveListener(OnPlayerDataLoaded);

			SignalRegistry.Get<ActivatePrimeDaySignal>().Dispatch();
		}
	}
}
