/*
 * Times loading states by name with one stopwatch per name and reports the elapsed milliseconds
 * when a state stops. A state can be timed once at a time.
 */
using System.Collections.Generic;
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.GeneralUtilities.Logging;
using System.Diagnostics;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Tracking.Services
{
	public class LoadingTimesTrackingService : BaseService
	{
		private readonly Dictionary<string, Stopwatch> trackers = new Dictionary<string, Stopwatch>();

		public void StartTracking(string state)
		{
			Stopwatch tracker = null;
			// A second start for the same name logs a warning and keeps the original timer
			// running.
			if (trackers.TryGetValue(state, out tracker))
			{
				Log.Warning(LogCategory.Init, LogSubSystem.Init, "[LOADING_TIMES] Tracking for state" + state + " is already in progress!");
				return;
			}

			tracker = new Stopwatch();
			tracker.Start();
			trackers.Add(state, tracker);
		}

		public void StopTracking(string state)
		{
			Stopwatch tracker = null;
			// Stopping an unknown name only logs a warning.
			if (!trackers.TryGetValue(state, out tracker))
			{
				Log.Warning(LogCategory.Init, LogSubSystem.Init, "[LOADING_TIMES] Tracking in progress for state" + state + " was not found!");
				return;
			}

			tracker.Stop();
			// Removal lets the same name be tracked again afterwards.
			trackers.Remove(state);
			TrackingEventHelper.TrackLoadingTimes(state, (int) tracker.ElapsedMilliseconds);
		}
	}
}
