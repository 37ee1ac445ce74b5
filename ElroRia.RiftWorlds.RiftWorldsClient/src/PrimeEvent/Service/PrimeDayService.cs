using ElroRia.RiftWorlds.RiftWorldsClient.PrimeEvent.Enums;
using ElroRia.RiftWorlds.RiftWorldsClient.PrimeEvent.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.PrimeEvent.Signals.Flow;
using ElroRia.RiftWorlds.RiftWorldsClient.PrimeEvent.Signals.Validation;
using ElroRia.RiftWorlds.RiftWorldsClient.General.Helpers.api;
using ElroRia.RiftWorlds.GeneralUtilities;

namespace ElroRia.RiftWorlds.RiftWorldsClient.PrimeEvent.Service
{
    /// <summary>
    /// Prime day service.
    /// 
    /// Patterns: - Service layer
    ///           - Early optimization root
    ///           - Observer pattern
    /// </summary>
    public class PrimeDayService : BasePrimeService
    {
        #region lifecycle

        public PrimeDayService(PrimeDayModel model) : base(model)
        {
        }

        #endregion
        #region api
        /// <summary>
        /// Maintains the prime day state.
        /// </summary>
        protected override void MaintainState()
        {
            // The state check runs in the command bound to this signal, which dispatches the timer
            // update and ends the offer once the purchase limit is reached.
            Communication.Manage.SignalRegistry<BasePrimeService>.Get<PrimeDayStateMaintenanceSignal>().Dispatch(this);
        }

        /// <summary>
        /// Invalidates the prime day by sending the deactivate signal.
        /// </summary>
        protected override void InvalidateState()
        {
            // Deactivation listeners get the type so they can tell prime day apart from prime
            // time.
            Communication.Manage.SignalRegistry<PrimeTypes>.Get<PrimeDeactivatedSignal>().Dispatch(PrimeTypes.GlobalPrimeDay);
        }
        #endregion
    }
}
