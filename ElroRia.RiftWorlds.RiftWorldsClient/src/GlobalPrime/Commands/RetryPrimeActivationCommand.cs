/*
 * Requests activation again for any global prime that is not currently valid, dispatching
 * ActivatePrimeDaySignal and ActivatePrimeTimeSignal as needed. Each attempt is logged as
 * following a player level up.
 */
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.GeneralUtilities.Logging;
using ElroRia.RiftWorlds.RiftWorldsClient.GlobalPrime.Service;
using ElroRia.RiftWorlds.RiftWorldsClient.GlobalPrime.Signals.Flow;
using ElroRia.RiftWorlds.RiftWorldsClient.Reward.VOs;

namespace ElroRia.RiftWorlds.RiftWorldsClient.GlobalPrime.Commands
{
	public class RetryPrimeActivationCommand : Command<int, RewardVO>
	{
		public override void Execute(int newLevel, RewardVO reward)
		{
			var primeDayService = ServiceRegistry.Get<PrimeDayService>();
			var primeTimeService = ServiceRegistry.Get<PrimeTimeService>();
			if (!primeDayService.IsValid())
			{
				Log.Info(LogCategory.Application, 3, "Retrying Prime Day activation because of player level up!");
				SignalRegistry.Get<ActivatePrimeDaySignal>().Dispatch();
			}
			// Checked independently of the Prime Day branch, so one call can dispatch both
			// signals, only one, or none.
			if (!primeTimeService.IsValid())
			{
				Log.Info(LogCategory.Application, 3, "Retrying Prime Time activation because of player level up!");
				SignalRegistry.Get<ActivatePrimeTimeSignal>().Dispatch();
			}
		}
	}
}
