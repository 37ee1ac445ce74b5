/*
 * On each maintenance tick of the prime time service, this command broadcasts the display timer's
 * remaining seconds, tagged as global prime time. It checks no limit and never deactivates
 * anything.
 */
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.RiftWorldsClient.GlobalPrime.Enums;
using ElroRia.RiftWorlds.RiftWorldsClient.GlobalPrime.Service;
using ElroRia.RiftWorlds.RiftWorldsClient.GlobalPrime.Signals.Flow;

namespace ElroRia.RiftWorlds.RiftWorldsClient.GlobalPrime.Commands.Validation
{
	/// <summary>
	/// Executes prime time state maintenance for the PrimeTimeService.
	/// </summary>
	public class PrimeTimeStateMaintenanceCommand : BasePrimeStateMaintenanceCommand
	{
		protected override void MaintainState()
		{
			PrimeTimeService primeService       = ServiceRegistry.Get<PrimeTimeService>();

			// The value comes from the randomized display countdown, not from the real expiration
			// timestamp.
			SignalRegistry<PrimeTypes, float>.Get<PrimeTimerUpdatedSignal>().Dispatch(PrimeTypes.GlobalPrimeTime, primeService.SecondsRemaining());
		}
	}
}
