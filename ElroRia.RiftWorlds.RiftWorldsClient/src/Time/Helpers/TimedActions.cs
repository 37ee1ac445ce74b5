/*
 * Concrete timed actions. Game ones count secondsRemaining down by the delta passed to Update.
 * System ones compare a stored UTC time with the time passed to Update. Both only set IsReady once
 * due and do not invoke the action themselves. Recurrent variants set Recurrent and re-arm
 * themselves in Reset using their interval.
 */
using System;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Time.Helpers
{
    // -----------------------------------------------------------------------
    // # Game Timed Action: triggered on a game update signal
    // -----------------------------------------------------------------------
    
	public class GameTimedAction : BaseTimedAction
	{
		protected float secondsRemaining;

		public GameTimedAction(Action action, float seconds, bool useUnscaled = false) : base(action)
		{
			secondsRemaining = seconds;
			// useUnscaled only picks the update type; the countdown logic is the same for both.
			Type = useUnscaled ? UpdateType.UnscaledGameTime : UpdateType.GameTime;
		}

		public void Update(float deltaTime)
		{
			// Overshoot is kept: with 0.5 remaining and a 0.7 delta, secondsRemaining becomes -0.2
			// and the action is ready. A zero or negative start delay is ready on the first
			// Update.
			secondsRemaining -= deltaTime;
			
			if (secondsRemaining <= 0) { IsReady = true; }
		}
    }

	public class RecurrentGameTimedAction : GameTimedAction
	{
		private readonly float interval;

		/// <summary>
		/// startInSeconds sets only the first countdown; later countdowns use intervalSeconds.
		/// </summary>
		public RecurrentGameTimedAction(Action action, float startInSeconds, float intervalSeconds, bool useUnscaled = false)
			: base(action, startInSeconds, useUnscaled)
		{
			interval = intervalSeconds;
			Recurrent = true;
		}

		internal override void Reset()
		{
			base.Reset();
			// Re-arms from the full interval and discards the negative overshoot. With interval 2
			// and remaining -0.2, the next wait is still 2 seconds.
			secondsRemaining = interval;
		}
	}
	
    // -----------------------------------------------------------------------
    // # System Timed Action: triggered on a delta date-time
    // -----------------------------------------------------------------------
    
	public class SystemTimedAction : BaseTimedAction
	{
		protected DateTime ExecutionTime;

		public SystemTimedAction(Action action, DateTime executionTime) : base(action)
		{
			ExecutionTime = executionTime;
			Type = UpdateType.SystemTime;
		}

		public void Update(DateTime timeNow)
		{
			// Uses <=, so a time exactly equal to timeNow, or one already past, is ready on the
			// first Update.
			if (ExecutionTime <= timeNow) { IsReady = true; }
		}

		internal override void Reset()
		{
			base.Reset();
		}
	}

	public class RecurrentSystemTimedAction : SystemTimedAction
	{
		private readonly float interval;

		public RecurrentSystemTimedAction(Action action, float startInSeconds, float intervalSeconds)
			: base (action, DateTime.UtcNow.AddSeconds(startInSeconds))
		{
			interval = intervalSeconds;
			Recurrent = true;
		}

		internal override void Reset()
		{
			base.Reset();

			// The next run is measured from when Reset runs, not from the previous ExecutionTime.
			// A late Reset therefore shifts every later run back by the same delay.
			ExecutionTime = DateTime.UtcNow.AddSeconds(interval);
		}
	}
}
