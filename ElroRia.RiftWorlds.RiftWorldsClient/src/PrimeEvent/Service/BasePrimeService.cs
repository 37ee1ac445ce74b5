using System;
using ElroRia.RiftWorlds.GeneralUtilities;
using ElroRia.RiftWorlds.GeneralUtilities.Logging;
using ElroRia.RiftWorlds.Communication;
using Com.Elroria.Riftworlds.Protobuf;
using ElroRia.RiftWorlds.RiftWorldsClient.General.Helpers.api;
using ElroRia.RiftWorlds.RiftWorldsClient.PrimeEvent.Enums;
using ElroRia.RiftWorlds.RiftWorldsClient.PrimeEvent.Helpers;
using ElroRia.RiftWorlds.RiftWorldsClient.PrimeEvent.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.PrimeEvent.Signals.Validation;
using ElroRia.RiftWorlds.RiftWorldsClient.Time.Helpers;
using ElroRia.RiftWorlds.RiftWorldsClient.Time.Services;

namespace ElroRia.RiftWorlds.RiftWorldsClient.PrimeEvent.Service
{
    /// <summary>
    /// Base prime service.
    /// Core maintenance of prime model.
    /// </summary>
    public abstract class BasePrimeService : BaseService, IExpirable
    {
        /// <summary>
        /// Interval for the validation of the prime model.
        /// </summary>
        const float maintainInterval = 1f;

        /// <summary>
        /// Array of possible update times for the prime timer in seconds.
        /// Used for randomized UI timer values.
        /// </summary>
        private static readonly int[] fakeExpirationIntervals = new int[] {10 * 60, 15 * 60, 20 * 60, 25 * 60};

        /// <summary>
        /// Holds the active fake timer.
        /// </summary>
        ExpirableTimer fakeTimer;

        /// <summary>
        /// Random number generator instance.
        /// </summary>
        System.Random rand;

        /// <summary>
        /// Maintain action dispatching the validation signals.
        /// </summary>
        RecurrentSystemTimedAction maintainAction;

        /// <summary>
        /// Reference to prime model.
        /// </summary>
        readonly BasePrimeModel primeModel;
        #region lifecycle
        protected BasePrimeService(BasePrimeModel primeModel)
        {
            this.primeModel = primeModel;
            // A placeholder timer that is never activated, so IsValid is false and the first
            // UpdateTimer replaces it; SecondsRemaining returns 0 until then.
            fakeTimer = new ExpirableTimer(0, false);

            rand = new System.Random();
        }
        #endregion
        #region Expirable interface
        /// <summary>
        /// Returns remaining seconds until expiration.
        /// </summary>
        /// <returns>Seconds remaining.</returns>  
        public float SecondsRemaining()
        {
            return fakeTimer.SecondsRemaining();
        }

        /// <summary>
        /// Validates the prime model.
        /// </summary>
        /// <returns>Valid or expired.</returns>
        public bool IsValid()
        {
            // Validity comes from the model state, not from the clock; expiry by time is detected
            // by the validation command comparing ExpirationTimestamp.
            return primeModel.State == TimestampStates.Active;
        }

        /// <summary>
        /// Gets the expiration timestamp.
        /// </summary>
        /// <value>Expiration timestamp.</value>
        public long ExpirationTimestamp
        {
            get
            {
                // Throws if the model has no prime info; Activate checks for null info before
                // reading this.
                return primeModel.GetPrimeInfo().ExpirationTimestamp;
            }
        }

        /// <summary>
        /// Invalidates the prime model.
        /// </summary>
        public void OnExpired()
        {
            Log.Warning(LogCategory.Uncategorized, LogLayer.Infrastructure, "OnExpired Prime Time/Day!");
            // Null when the service was never activated, in which case there is no maintenance
            // action to remove.
            if (maintainAction != null)
            {
                TimedActionService actionService = Communication.ServiceRegistry.Get<TimedActionService>();
                actionService.Remove(maintainAction);
            }
            fakeTimer.OnExpired();
            // The state is set to expired before InvalidateState so deactivation listeners already
            // see the model as expired.
            primeModel.State = TimestampStates.Expired;
            
            InvalidateState();
        }
        #endregion
        #region api
        /// <summary>
        /// Mandatory method for maintaing the prime model.
        /// </summary>
        protected abstract void MaintainState();
        /// <summary>
        /// Mandatory method for invalidating the prime model.
        /// </summary>
        protected abstract void InvalidateState();
        /// <summary>
        /// Wrapper for invalidating the prime model from factories.
        /// </summary>
        internal void Deactivate()
        {
            Log.Warning(LogCategory.Uncategorized, LogLayer.Infrastructure, "Deactivating Prime Time/Day!");
            OnExpired();
        }
        /// <summary>
        /// Activates the prime model.
        /// </summary>
        /// <returns>Activation status.</returns>
        internal bool Activate()
        {
            if (primeModel.GetPrimeInfo() == null)
            {
                Log.Warning(LogCategory.Uncategorized, LogLayer.Infrastructure, "Unable to activate Prime Time/Day, no prime info is available!");
                return false;
            }
            long currentTimestamp = DateTimeHelper.ToUnixTime(DateTime.UtcNow);
            // An expiration equal to the current second is still accepted here; the first
            // validation tick then expires it right away.
            if (currentTimestamp > ExpirationTimestamp)
            {
                Log.Warning(LogCategory.Uncategorized, LogLayer.Infrastructure, "Won't activate Prime Time/Day, it's already expired!");
                return false;
            }
            // Activate does not check whether the model is already active, so calling it again
            // schedules a second maintenance action, and OnExpired removes only the latest one.
            primeModel.State = TimestampStates.Active;
            //start state maintenance signaling
            maintainAction = TimedActionHelper.RecurrentSystemAction(MaintainStateInternal, 0, maintainInterval);

            //start fake timer for UI
            UpdateTimer();

            return true;
        }

        /// <summary>
        /// Mandatory method for (re-)starting the fake ui timer.
        /// Might be invoked by a wrapper from within a decorator.
        /// </summary>
        internal void UpdateTimer()
        {
            // A running display timer is kept, so repeated calls do not reset the countdown the
            // player sees.
            if (!fakeTimer.IsValid())
            {
                // Example: at 1000 with real expiry at 1500 and 600 seconds picked, 1600 is capped
                // to 1500.
                long nextRepUiExpirationTimestamp = GetNextFakeExpirationTimestamp();
                fakeTimer = new ExpirableTimer(nextRepUiExpirationTimestamp, false);
                fakeTimer.Activate();

                Log.Info(LogCategory.Model, LogLayer.Infrastructure, "Activated fake timer for UI with value " + fakeTimer.RemainingSecondsToString());
            }
        }
        #endregion
        #region private methods
        /// <summary>
        /// Internal method dispatching the validation signals.
        /// </summary>
        private void MaintainStateInternal()
        {
            // Validation runs before MaintainState, so an expired offer sends its deactivation
            // before a timer update for that tick.
            Communication.Manage.SignalRegistry<IExpirable>.Get<TimestampValidationSignal>().Dispatch(this);
            MaintainState();
        }

        /// <summary>
        /// Chooses a random timer value from the fakeExpirationIntervals array and
        /// adds it to the current unix timestamp.
        /// Returns ExpirationTimestamp if it's smaller.
        /// </summary>
        /// <returns>The next fake expiration timestamp.</returns>
        private long GetNextFakeExpirationTimestamp()
        {
            var currentTimestamp = DateTimeHelper.ToUnixTime(DateTime.UtcNow);
            // The upper bound of Random.Next is exclusive, so every index from 0 to Length - 1 can
            // be picked.
            int randIdx = rand.Next(0, fakeExpirationIntervals.Length);
            int seconds = BasePrimeService.fakeExpirationIntervals[randIdx];
            long nextExpiration = currentTimestamp + seconds;

            if (nextExpiration < this.ExpirationTimestamp)
            {
                return nextExpiration;
            }
            else
            {
                return this.ExpirationTimestamp;
            }
        }
        #endregion
    }
}
