/*
 * This service specializes the base service for prime day. Each maintenance tick dispatches the
 * prime day maintenance signal with this service, which runs the buy-limit check. On expiry it
 * dispatches the deactivated signal tagged as global prime day.
 */
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.RiftWorldsClient.GlobalPrime.Enums;
using ElroRia.RiftWorlds.RiftWorldsClient.GlobalPrime.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.GlobalPrime.Signals.Flow;
using ElroRia.RiftWorlds.RiftWorldsClient.GlobalPrime.Signals.Validation;

namespace ElroRia.RiftWorlds.RiftWorldsClient.GlobalPrime.Service
{
	public class PrimeDayService : BasePrimeService
	{
		public PrimeDayService(PrimeDayModel model) : base(model)
		{
		}

		protected override void MaintainState()
		{
			SignalRegistry<BasePrimeService>.Get<PrimeDayStateMaintenanceSignal>().Dispatch(this);
		}

		protected override void InvalidateState()
		{
			SignalRegistry<PrimeTypes>.Get<PrimeDeactivatedSignal>().Dispatch(PrimeTypes.GlobalPrimeDay);
		}
	}
}
