using ElroRia.RiftWorlds.RiftWorldsClient.PrimeEvent.Enums;
using ElroRia.RiftWorlds.RiftWorldsClient.PrimeEvent.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.PrimeEvent.Signals.Flow;
using ElroRia.RiftWorlds.RiftWorldsClient.PrimeEvent.Signals.Validation;
using ElroRia.RiftWorlds.RiftWorldsClient.General.Helpers.api;
using ElroRia.RiftWorlds.GeneralUtilities;

namespace ElroRia.RiftWorlds.RiftWorldsClient.PrimeEvent.Service
{
    /// <summary>
    /// Prime time service.
    /// 
    /// Patterns: - Service layer
    ///           - Early optimization root
    ///           - Observer pattern
    /// </summary>
    public class PrimeTimeService : BasePrimeService
    {
        /// <summary>
        /// Flag for showing the payments certificate has been checked.
        /// </summary>
        internal bool IsPaymentsInfoValid
        {
            get;
            set;
        }
        #region lifecycle
        public PrimeTimeService(PrimeTimeModel model) : base(model)
        {
            // The payments flag starts false and is cleared again on every invalidation, so it has
            // to be set again for each activation.
            IsPaymentsInfoValid = false;
        }
        #endregion
        #region api
        /// <summary>
        /// Maintains the prime time state.
        /// </summary>
        protected override void MaintainState()
        {
            Communication.Manage.SignalRegistry<BasePrimeService>.Get<PrimeTimeStateMaintenanceSignal>().Dispatch(this);
        }

        /// <summary>
        /// Invalidates the prime time by sending the deactivate signal and setting the payments certificate as invalid.
        /// </summary>
        protected override void InvalidateState()
        {
            // The flag is cleared before the deactivation signal so listeners never see a
            // deactivated prime time with a valid payments flag.
            IsPaymentsInfoValid = false;
            Communication.Manage.SignalRegistry<PrimeTypes>.Get<PrimeDeactivatedSignal>().Dispatch(PrimeTypes.GlobalPrimeTime);
        }
        #endregion
    }
}
