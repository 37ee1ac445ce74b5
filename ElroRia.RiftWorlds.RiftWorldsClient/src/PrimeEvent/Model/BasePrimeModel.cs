using ElroRia.RiftWorlds.Communication.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.PrimeEvent.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.PrimeEvent.Enums;
using ElroRia.RiftWorlds.RiftWorldsClient.General.Helpers.api;

namespace ElroRia.RiftWorlds.RiftWorldsClient.PrimeEvent.Model
{
    /// <summary>
    /// Base prime model.
    /// Maintains the timestamp information and game specific information.
    /// </summary>
    public abstract class BasePrimeModel : BaseModel
    {
        /// <summary>
        /// The current state of prime time/day.
        /// </summary>
        public TimestampStates State { get; internal set; }

        /// <summary>
        /// The current display status of the prime popup.
        /// </summary>
        public PrimePopupDisplayStates PopupDisplayStatus { get; internal set; }
        #region lifecycle
        /// <summary>
        /// A new model starts expired with no popup shown, so nothing counts as active until a
        /// service successfully activates it.
        /// </summary>
        protected BasePrimeModel()
        {
            State = TimestampStates.Expired;
            PopupDisplayStatus = PrimePopupDisplayStates.NotDisplayed;
        }
        #endregion
        #region api
        /// <summary>
        /// Optional implementation to present the prime info from the prime specific subclass.
        /// </summary>
        /// <returns>The Prime specific timing and configuration info.</returns>
        internal abstract PrimeInfoVO GetPrimeInfo();
        #endregion
    }
}
