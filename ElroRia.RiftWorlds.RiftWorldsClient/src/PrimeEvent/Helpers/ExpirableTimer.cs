using System;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.RiftWorldsClient.General.Helpers.api;
using ElroRia.RiftWorlds.RiftWorldsClient.Time.Helpers;
using ElroRia.RiftWorlds.RiftWorldsClient.Time.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.PrimeEvent.Signals.Validation;
using ElroRia.RiftWorlds.GeneralUtilities;

namespace ElroRia.RiftWorlds.RiftWorldsClient.PrimeEvent.Helpers
{
    /// <summary>
    /// General utility class which implements the expirable interface.
    /// Provides a generic method for making sure that a specific action is
    /// executed when this utility entity is executed.
    /// </summary>
    class ExpirableTimer : IExpirable
    {
        /// <summary>
        /// Internal logical update interval in seconds.
        /// </summary>
        const float updateInteral = 1;

        /// <summary>
        /// Recurrent update action.
        /// </summary>
        RecurrentSystemTimedAction updateAction;

        /// <summary>
        /// Value showing if the timer is active or not.
        /// </summary>
        bool isActive;

        /// <summary>
        /// Time remaining in seconds.
        /// </summary>
        float remainingSeconds;

        /// <summary>
        /// Expirable timer constructor.
        /// </summary>
        /// <param name="expirationTimestamp">Unix timestamp until the timer is valid for.</param>
        /// <param name="autoActivate">Activates the timer right away if true.</param>
        public ExpirableTimer(long expirationTimestamp, bool autoActivate = false)
        {
            // The remaining seconds are only computed in Activate, so a timer built without auto
            // activation reports 0 until it is activated.
            ExpirationTimestamp = expirationTimestamp;
            if (autoActivate)
            {
                Activate();
            }
        }
        /// <summary>
        /// The expiration timestamp.
        /// </summary>
        /// <value>The expiration timestamp.</value>
        public long ExpirationTimestamp { get; private set; }

        /// <summary>
        /// Returns if the timer is still active or not.
        /// </summary>
        /// <returns>true if the timer is active</returns>
        public bool IsValid()
        {
            return isActive;
        }

        /// <summary>
        ///  Activates the timer and computes the time remaining till expiration based on the expiration timestamp provided.
        /// </summary>
        public void Activate()
        {
            // Activation is a no-op while active, which keeps a second recurring update action
            // from being scheduled for one timer.
            if (!isActive)
            {
                isActive = true;
                // The update action is scheduled before remainingSeconds is set; this relies on
                // the first tick not running synchronously inside this call.
                updateAction = TimedActionHelper.RecurrentSystemAction(Update, 0, updateInteral);
                
                long currentUnixTimestamp = DateTimeHelper.ToUnixTime(DateTime.UtcNow);
                // Example: an expiration at 1000 with the clock at 400 gives 600 seconds; a
                // timestamp in the past gives a negative value.
                this.remainingSeconds = this.ExpirationTimestamp - currentUnixTimestamp;
            }
        }

        /// <summary>
        /// Disables the timer, removes the action and sets timer to 0.
        /// </summary>
        public void OnExpired()
        {
            // Guarded so that a repeated expiry call does not remove the update action twice.
            if (isActive)
            {
                isActive = false;
                if (updateAction != null)
                {
                    TimedActionService actionService = Communication.ServiceRegistry.Get<TimedActionService>();
                    actionService.Remove(updateAction);
                }
                this.remainingSeconds = 0;
            }
        }
    
        /// <summary>
        /// Returns the time remaining in seconds before the timer expires.
        /// </summary>
        public float SecondsRemaining()
        {
            return remainingSeconds;
        }

        /// <summary>
        /// Converts the remaining time in seconds into a string representation of hours, minutes and seconds.
        /// </summary>
        public string RemainingSecondsToString() 
        {
            // Hours is the hours component only, so 90000 seconds, that is 25 hours, is shown as
            // "h: 1".
            TimeSpan ts = TimeSpan.FromSeconds(remainingSeconds);
            
            return "h: " + ts.Hours + " m: " + ts.Minutes + " s: " + ts.Seconds;
        }
        #region Private methods
        /// <summary>
        /// Method called when the update action is triggered.
        /// Decrements the remaining seconds.
        /// Dispatches a signal to validate the entity.
        /// If the time has expired it will call OnExpired on this expirable.
        /// </summary>
        void Update()
        {
            // The countdown is decremented per tick rather than recomputed from the clock, so it
            // can drift from the wall clock if ticks are delayed or skipped.
            remainingSeconds -= 1;

            // Expiry is not detected here; the validation command compares the timestamp and calls
            // OnExpired.
            Communication.Manage.SignalRegistry<IExpirable>.Get<TimestampValidationSignal>().Dispatch(this);
        }
        #endregion
    }
}
