/*
 * The service drives one prime through its lifetime. Activate marks the model active, starts a
 * one-second maintenance action, and creates a display timer with a randomized, capped expiry.
 * Each tick dispatches timestamp validation for the service, which calls OnExpired once the real
 * expiration has passed, and then runs the subclass hook. OnExpired stops the action, stops the
 * display timer, marks the model expired, and lets the subclass announce deactivation.
 */
using System;
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.GeneralUtilities;
using ElroRia.RiftWorlds.GeneralUtilities.Logging;
using ElroRia.RiftWorlds.RiftWorldsClient.GlobalPrime.Enums;
using ElroRia.RiftWorlds.RiftWorldsClient.GlobalPrime.Helpers;
using ElroRia.RiftWorlds.RiftWorldsClient.GlobalPrime.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.GlobalPrime.Signals.Validation;
using ElroRia.RiftWorlds.RiftWorldsClient.Time.Helpers;
using ElroRia.RiftWorlds.RiftWorldsClient.Time.Services;

namespace ElroRia.RiftWorlds.RiftWorldsClient.GlobalPrime.Service
{
    public abstract class BasePrimeService : BaseService, IExpirable
    {
        /// <summary>
        /// These are display countdown lengths in seconds, from ten to twenty-five minutes; one is
        /// picked at random for each new display timer.
        /// </summary>
        private static readonly int[] fakeExpirationIntervals = new[] { 600, 900, 1200, 1500 };
        private float maintainInterval                        = 1f;
        private Random rand;
        private RecurrentSystemTimedAction maintainAction;

        private readonly BasePrimeModel primeModel;

        /// <summary>
        /// The maintenance command replaces this timer whenever it is inactive, so a fresh
        /// randomized countdown starts after each one runs out. The zero-timestamp timer made in
        /// the constructor is never activated.
        /// </summary>
        public ExpirableTimer TimerForUI { get; internal set; }

        protected BasePrimeService(BasePrimeModel primeModel)
        {
            this.primeModel = primeModel;
            TimerForUI      = new ExpirableTimer(0);
            rand            = new Random();
        }

        public float SecondsRemaining()
        {
            return TimerForUI.SecondsRemaining();
        }

        public bool IsValid()
        {
            return primeModel.State == TimestampStates.Active;
        }

        public long ExpirationTimestamp
        {
            get
            {
                // The value is read through the model on every access, so new info set on the
                // model takes effect without reactivating the service.
                return primeModel.GetPrimeInfo().ExpirationTimestamp;
            }
        }

        public void OnExpired()
        {
            if (maintainAction != null)
            {
                var timeService = ServiceRegistry.Get<TimeService>();
                timeService.Remove(maintainAction);
            }

            TimerForUI.OnExpired();
            primeModel.State = TimestampStates.Expired;
            InvalidateState();
        }

        internal void Deactivate()
        {
            OnExpired();
        }

        internal void Activate()
        {
            if (primeModel.GetPrimeInfo() == null)
            {
                Log.Warning(LogCategory.Default, LogSubSystem.Default, "Unable to activate PrimeTime, no prime time info is available!");
                return;
            }

            primeModel.State = TimestampStates.Active;
            maintainAction   = TimedActionHelper.RecurrentSystemAction(MaintainStateInternal, 0, maintainInterval);

            long fakeExpirationTimestamp = GetNextFakeExpirationTimestamp();
            TimerForUI                   = new ExpirableTimer(fakeExpirationTimestamp);
            TimerForUI.Activate();
            Log.Info(LogCategory.Tutorial, LogSubSystem.Default, "Activating fake timer for UI with value " + TimerForUI.RemainingSecondsToString());
        }

        internal long GetNextFakeExpirationTimestamp()
        {
            long now      = DateTimeHelper.ToUnixTime(DateTime.UtcNow);
            var randIndex = rand.Next(0, fakeExpirationIntervals.Length);
            var interval  = fakeExpirationIntervals[randIndex];
            var timestamp = now + interval;

            // The display expiry is capped at the real one, so the display timer never outlasts
            // the offer. For example, at now 1000 an interval of 900 gives 1900, but if the real
            // expiry is 1500 the result is 1500.
            if (timestamp < ExpirationTimestamp)
            {
                return timestamp;
            }
            return ExpirationTimestamp;
        }

        protected virtual void MaintainState()
        {
        }

        protected virtual void InvalidateState()
        {
        }

        private void MaintainStateInternal()
        {
            // Validation runs before the hook, so on the tick where the offer expires, the
            // subclass hook still runs once after OnExpired.
            SignalRegistry<IExpirable>.Get<TimestampValidationSignal>().Dispatch(this);
            MaintainState();
        }
    }
}
