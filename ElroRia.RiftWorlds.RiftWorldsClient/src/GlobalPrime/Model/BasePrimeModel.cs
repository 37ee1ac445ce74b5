/*
 * The model holds the state shared by both primes: whether the timestamp is active or expired, and
 * whether the popup has been shown. A new model starts expired and not displayed. Activate marks
 * it active and resets the popup status, so the popup can be shown again.
 */
using ElroRia.RiftWorlds.Communication.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.GlobalPrime.Enums;
using ElroRia.RiftWorlds.RiftWorldsClient.GlobalPrime.VOs;

namespace ElroRia.RiftWorlds.RiftWorldsClient.GlobalPrime.Model
{
    public abstract class BasePrimeModel : BaseModel
    {
        public TimestampStates State
        {
            get;
            internal set;
        }

        public PrimePopupDisplayStates PopupDisplayStatus
        {
            get;
            internal set;
        }

        protected BasePrimeModel()
        {
            State = TimestampStates.Expired;
            PopupDisplayStatus = PrimePopupDisplayStates.NotDisplayed;
        }

        public void Activate(PrimeInfoVO info)
        {
            State = TimestampStates.Active;
            PopupDisplayStatus = PrimePopupDisplayStates.NotDisplayed;
        }

        public abstract PrimeInfoVO GetPrimeInfo();
    }
}
