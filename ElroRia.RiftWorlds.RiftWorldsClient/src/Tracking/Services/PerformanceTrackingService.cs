/*
 * Keeps one PerformanceTracker per state name and feeds every active tracker each frame time and
 * each periodic memory sample. Start and stop each add one memory sample, so every reported
 * tracker has at least two. Stopping removes the tracker and reports it only if enough time was
 * tracked.
 */
using System.Collections.Generic;
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.GeneralUtilities.Logging;
using ElroRia.RiftWorlds.RiftWorldsClient.Tracking.Helpers;
using ElroRia.RiftWorlds.RiftWorldsClient.Tracking.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.Time.Helpers;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Tracking.Services
{
	public class PerformanceTrackingService : BaseService
	{
        private const float memorySamplingIntervalSeconds = 60;
        private const float performanceTrackingMinimumTimeSeconds = 10;
        /// <summary>
        /// The first 3 frames after a start are passed to the tracker but not counted.
        /// </summary>
        private const int frameTrackingDelay = 3;

        private readonly List<PerformanceTracker> activeTrackers;
		private readonly IMemoryUsageStats memoryUsageStats;
        private RecurrentSystemTimedAction timedAction;

		public PerformanceTrackingService(IMemoryUsageStats memoryUsageStats)
		{
			activeTrackers = new List<PerformanceTracker>();
            this.memoryUsageStats = memoryUsageStats;
            // The recurrent sampling begins at construction and runs whether or not any tracker is
            // active; with none, the sample goes nowhere.
            timedAction = TimedActionHelper.RecurrentSystemAction(TrackMemoryUsage, 0, memorySamplingIntervalSeconds);
        }

		public void StartTracking(string state)
		{
			// Names are matched by a linear scan, and a duplicate start is rejected with a
			// warning.
			PerformanceTracker tracker = null;
			for (int i = 0; i < activeTrackers.Count; i++)
			{
				if (activeTrackers[i].Name == state)
				{
					Log.Warning(LogCategory.Init, LogSubSystem.Init, "Tracking for state " + state + "is already running!");
					return;
				}
			}

			tracker = new PerformanceTracker(state, frameTrackingDelay);
			activeTrackers.Add(tracker);

			tracker.RegisterMemorySample(memoryUsageStats.GetMemoryUsageStats());
		}

		public void StopTracking(string state)
		{
			PerformanceTracker tracker = null;

			int tIndex = 0;
			// tIndex is kept after the loop so the found tracker can be removed by position.
			for (; tIndex < activeTrackers.Count; tIndex++)
			{
				if (activeTrackers[tIndex].Name == state)
				{
					tracker = activeTrackers[tIndex];
					break;
				}
			}

			if (tracker == null)
			{
				Log.Warning(LogCategory.Init, LogSubSystem.Init, "Tracking for state " + state + "is not running!");
				return;
			}

			// A final sample is taken before removal, so the period's end state is included.
			tracker.RegisterMemorySample(memoryUsageStats.GetMemoryUsageStats());
			activeTrackers.RemoveAt(tIndex);
			ReportPerformance(tracker);
		}

		public void TrackFrame(float unscaledDeltaTime)
		{
			for (int i = 0; i < activeTrackers.Count; i++)
			{
				activeTrackers[i].RegisterFrame(unscaledDeltaTime);
			}
		}

        private void TrackMemoryUsage()
        {
            MemorySampleVO stats = memoryUsageStats.GetMemoryUsageStats();
            for (int i = 0; i < activeTrackers.Count; i++)
            {
                activeTrackers[i].RegisterMemorySample(stats);
            }
        }

        private void ReportPerformance(PerformanceTracker tracker)
        {
            // A tracker with less than 10 of tracked time, delayed frames excluded, is discarded
            // without a report.
            if (tracker.TotalTrackingTime < performanceTrackingMinimumTimeSeconds)
            {
                return;
            }

            TrackingEventHelper.TrackPerformance(tracker);
            TrackingEventHelper.TrackPerformanceGRAC(tracker);
        }
	}
}
