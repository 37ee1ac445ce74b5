/*
 * This timer counts down to an expiration timestamp by subtracting one from a seconds counter on a
 * recurring one-second action. On each tick it also dispatches timestamp validation, which calls
 * OnExpired once the real timestamp has passed. Activate starts the action and seeds the counter
 * from the gap between expiry and now. OnExpired removes the action from the time service and
 * zeroes the counter. The counter is only for display: expiry is decided by comparing timestamps,
 * not by the counter reaching zero.
 */
using System;
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.GeneralUtilities;
using ElroRia.RiftWorlds.RiftWorldsClient.GlobalPrime.Signals.Validation;
using ElroRia.RiftWorlds.RiftWorldsClient.Time.Helpers;
using ElroRia.RiftWorlds.RiftWorldsClient.Time.Services;

namespace ElroRia.RiftWorlds.RiftWorldsClient.GlobalPrime.Helpers
{
    public class ExpirableTimer : IExpirable
    {
        private const float updateInteral = 1f;
        private RecurrentSystemTimedAction updateAction;
        private bool isActive;
        private float remainingSeconds;

        #region IExpirable

        public long ExpirationTimestamp
        {
            get;
            private set;
        }

        public ExpirableTimer(long expirationTimestamp, bool autoActivate = false)
        {
            ExpirationTimestamp = expirationTimestamp;
            if (autoActivate)
            {
                Activate();
            }
        }

        public bool IsValid()
        {
            return isActive;
        }

        public void Activate()
        {
            // This guard keeps a second Activate call from scheduling another recurring action.
            if (isActive == false)
            {
                isActive = true;
                updateAction = TimedActionHelper.RecurrentSystemAction(Update, 0, updateInteral);
                long timestampNow = DateTimeHelper.ToUnixTime(DateTime.UtcNow);
                // The counter is seeded only once; for example, expiry 1600 at now 1000 gives 600.
                // Later ticks subtract one each without rereading the clock.
                remainingSeconds = ExpirationTimestamp - timestampNow;
            }
        }

        public void OnExpired()
        {
            if (isActive)
            {
                isActive = false;

                if (updateAction != null)
                {
                    var timeService = ServiceRegistry.Get<TimeService>();
                    timeService.Remove(updateAction);
                }

                remainingSeconds = 0;
            }
        }

        #endregion


        public float SecondsRemaining()
        {
            return remainingSeconds;
        }

        public string RemainingSecondsToString()
        {
            var time = TimeSpan.FromSeconds(remainingSeconds);
            return "h: " + time.Hours + " m: " + time.Minutes + " s: " + time.Seconds;
        }

        private void Update()
        {
            remainingSeconds--;
            SignalRegistry<IExpirable>.Get<TimestampValidationSignal>().Dispatch(this);
        }
    }
}
