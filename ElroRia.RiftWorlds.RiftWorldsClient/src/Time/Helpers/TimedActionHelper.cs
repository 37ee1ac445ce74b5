/*
 * Static shortcuts that create timed actions, register them with the TimedActionService and return
 * them, so callers keep a handle to the action they scheduled. Game actions count down from frame
 * deltas in scaled or unscaled game time. System actions wait for a UTC wall-clock time. Every
 * method constructs first and registers second, so the returned object is always the one that was
 * added.
 */
using System;
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.RiftWorldsClient.Time.Services;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Time.Helpers
{
	public static class TimedActionHelper
	{
		/// <summary>
		/// Resolved on every access instead of being cached, so each call uses whichever
		/// TimedActionService is registered at that moment.
		/// </summary>
		private static TimedActionService actions { get { return ServiceRegistry.Get<TimedActionService>(); } }

		// -- GameTimedAction -------------------------------------------------
		
		public static GameTimedAction GameActionInUnscaled(Action action, float seconds)
		{
			// true makes the action count unscaled game time.
			var timedAction = new GameTimedAction(action, seconds, true);
			actions.Add(timedAction);
			
			return timedAction;
		}

		public static RecurrentGameTimedAction RecurrentGameActionUnscaled(Action action, float firstExecution, float intervalSeconds)
		{
			// firstExecution is the delay before the first run; intervalSeconds only applies after
			// each Reset of the action.
			var timedAction = new RecurrentGameTimedAction(action, firstExecution, intervalSeconds, true);
			actions.Add((GameTimedAction)timedAction);
			
			return timedAction;
		}
		
		public static GameTimedAction GameActionIn(Action action, float seconds)
		{
			// false makes the action count scaled game time.
			var timedAction = new GameTimedAction(action, seconds, false);
			actions.Add(timedAction);
			
			return timedAction;
		}

		public static RecurrentGameTimedAction RecurrentGameAction(Action action, float firstExecution, float intervalSeconds)
		{
			var timedAction = new RecurrentGameTimedAction(action, firstExecution, intervalSeconds, false);
			actions.Add((GameTimedAction)timedAction);
			
			return timedAction;
		}

		// -- SystemTimedAction -----------------------------------------------
		
		public static SystemTimedAction SystemActionIn(Action action, float seconds)
		{
			// Turns the relative delay into an absolute UTC time at call time. For example, 30
			// seconds requested at 12:00:00 UTC gives a trigger time of 12:00:30 UTC.
			return SystemActionAt(action, DateTime.UtcNow.AddSeconds(seconds));
		}

		public static SystemTimedAction SystemActionAt(Action action, DateTime triggerTime)
		{
			var timedAction = new SystemTimedAction(action, triggerTime);
			actions.Add(timedAction);
			
			return timedAction;
		}

		public static RecurrentSystemTimedAction RecurrentSystemAction(Action action, float firstExecution, float intervalSeconds)
		{
			// The constructor converts firstExecution into an absolute UTC time, so the first run
			// is due that many seconds after this call.
			var timedAction = new RecurrentSystemTimedAction(action, firstExecution, intervalSeconds);
			actions.Add((SystemTimedAction)timedAction);
			
			return timedAction;
		}
	}
}
