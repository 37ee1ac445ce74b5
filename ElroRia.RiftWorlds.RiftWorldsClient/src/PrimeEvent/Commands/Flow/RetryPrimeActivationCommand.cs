/*
 * After a level change, retries Prime Day and Prime Time activation when the new level is exactly
 * the PrimeActivation unlock level. Each prime whose service reports not valid gets its activation
 * signal dispatched again. The two checks are independent, so one, both or neither may be retried.
 * The reward argument is not used.
 */
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.GeneralUtilities.Logging;
using ElroRia.RiftWorlds.RiftWorldsClient.ContentGate.Helpers;
using ElroRia.RiftWorlds.RiftWorldsClient.ContentGate.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.Player.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.PrimeEvent.Service;
using ElroRia.RiftWorlds.RiftWorldsClient.PrimeEvent.Signals.Flow;
using ElroRia.RiftWorlds.RiftWorldsClient.Reward.VOs;

namespace ElroRia.RiftWorlds.RiftWorldsClient.PrimeEvent.Commands.Flow
{
	/// <summary>
	/// Responsible with retrying the prime activation process.
	/// </summary>
	internal class RetryPrimeActivationCommand : Command<int, RewardVO>
	{
		public override void Execute(int newLevel, RewardVO reward)
		{
			ContentGateService gateService = ServiceRegistry.Get<ContentGateService>();
			int unlockLevel = gateService.GetContentUnlockLevel(ContentGateTypes.PrimeActivation);
			// This is an equality test, not a minimum. With an unlock level of 10, reaching level
			// 10 triggers the retry, but reaching 11 does nothing.
			if (unlockLevel != newLevel)
			{
				return;
			}

			PrimeDayService primeDayService = ServiceRegistry.Get<PrimeDayService>();
			if (primeDayService.IsValid() == false)
			{
				Log.Info(LogCategory.Prime, "Retrying Prime Day activation. Reason: player leveled up.");
				SignalRegistry.Get<ActivatePrimeDaySignal>().Dispatch();
			}

			PrimeTimeService primeTimeService = ServiceRegistry.Get<PrimeTimeService>();
			// This check runs even when Prime Day was just retried, so both activations can be
			// requested by one level-up.
			if (primeTimeService.IsValid() == false)
			{
				Log.Info(LogCategory.Prime, "Retrying Prime Time activation.  Reason: player leveled up!");
				SignalRegistry.Get<ActivatePrimeTimeSignal>().Dispatch();
			}
		}
	}
}
