/*
 * This service specializes the base service for prime time and adds a payments-info flag. The flag
 * starts false and is cleared again whenever the offer expires or is deactivated. Maintenance
 * ticks dispatch the prime time maintenance signal, and expiry announces deactivation tagged as
 * global prime time.
 */
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.RiftWorldsClient.GlobalPrime.Enums;
using ElroRia.RiftWorlds.RiftWorldsClient.GlobalPrime.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.GlobalPrime.Signals.Flow;
using ElroRia.RiftWorlds.RiftWorldsClient.GlobalPrime.Signals.Validation;

namespace ElroRia.RiftWorlds.RiftWorldsClient.GlobalPrime.Service
{
	public class PrimeTimeService : BasePrimeService
	{
		internal bool IsPaymentsInfoValid { get; set; }

		public PrimeTimeService(PrimeTimeModel model) : base(model)
		{
			IsPaymentsInfoValid = false;
		}

		protected override void MaintainState()
		{
			SignalRegistry<BasePrimeService>.Get<PrimeTimeStateMaintenanceSignal>().Dispatch(this);
		}

		protected override void InvalidateState()
		{
			IsPaymentsInfoValid = false;
			SignalRegistry<PrimeTypes>.Get<PrimeDeactivatedSignal>().Dispatch(PrimeTypes.GlobalPrimeTime);
		}
	}
}
