using System;
using ElroRia.RiftWorlds.RiftWorldsClient.Time.Helpers;
using Action = System.Action;
using ElroRia.RiftWorlds.RiftWorldsClient.Time.Services;
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.GeneralUtilities;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Helpers
{
	/// <summary>
	/// Schedules a one-shot expiry callback and, optionally, a recurring tick that counts the
	/// remaining seconds down.
	/// </summary>
	public class TimestampHandler
	{
		private long expirationTimestamp;
		private float updateInterval;

		private Action expireAction;
		private Action recurringAction;

		public long CurrentUnixTime {
			get {
				return DateTimeHelper.ToUnixTime(DateTime.UtcNow);;
			}
		}

		public float SecondsTillExpire {
			get {
				return this.secondsTillExpire;
			}
		}

		public bool Expired {
			get {
				return this.expired;
			}
		}

		private bool expired;
		private float secondsTillExpire;

		private SystemTimedAction expirationSystemTimedAction;
		private SystemTimedAction recurringSystemTimedAction;

		// parameters involed:
		// expirationTimestamp: the uniy timestamp at which we expect to expire
		// updateInterval: If there is a recurringAction
		public TimestampHandler(long expirationTimestamp, Action expireAction, float updateInterval = 0.0f, Action recurringAction = null)
		{
			this.expirationTimestamp = expirationTimestamp;
			this.expireAction = expireAction;

			this.updateInterval = updateInterval;
			this.recurringAction = recurringAction;

			SetupInternals ();
		}

		/// <summary>
		/// Rescheduling with a new timestamp; if it is already past, the expiry runs on the next
		/// update of the timed actions.
		/// </summary>
		internal void Update(long newExpirationTimestamp)
		{
			this.expirationTimestamp = newExpirationTimestamp;
			SetupInternals ();
		}

		internal void Invalidate()
		{
			OnExpire ();
		}
			
		/// <summary>
		/// A timestamp already in the past counts as zero seconds left, so expireAction fires on
		/// the next update of the timed actions, not inside the caller.
		/// </summary>
		private void SetupInternals()
		{
			secondsTillExpire = expirationTimestamp - this.CurrentUnixTime;
			if (secondsTillExpire <= 0.0f) {
				secondsTillExpire = 0.0f;
			}

			// Previous timed actions are removed before scheduling, so an Update never leaves two
			// expiry timers running.
			CleanUpActions ();

			expirationSystemTimedAction = TimedActionHelper.SystemActionIn (OnExpire, secondsTillExpire);

			if (updateInterval > 0.0f && recurringAction != null) {
				// Both an interval above zero and a callback are required; the first tick runs
				// immediately with delay 0.
				recurringSystemTimedAction = TimedActionHelper.RecurrentSystemAction (OnInternalUpdate, 0.0f, updateInterval);
			}
		}

		private void OnInternalUpdate()
		{
			// The countdown is decremented locally per tick rather than re-read from the clock, so
			// it can drift; it is clamped at zero.
			secondsTillExpire -= updateInterval;
			if (secondsTillExpire < 0) {
				secondsTillExpire = 0;
			}

			recurringAction ();
		}

		/// <summary>
		/// State is set before expireAction runs, so the callback already sees Expired true and
		/// zero seconds left.
		/// </summary>
		private void OnExpire()
		{
			secondsTillExpire = 0;
			expired = true;
			expireAction ();
			CleanUpActions ();
		}

		private void CleanUpActions()
		{
			TimedActionService timedActionService = ServiceRegistry.Get<TimedActionService> ();

			if (expirationSystemTimedAction != null) {
				timedActionService.Remove (expirationSystemTimedAction);
			}

			if (recurringSystemTimedAction != null) {
				timedActionService.Remove (recurringSystemTimedAction);
			}
		}
	}
}
