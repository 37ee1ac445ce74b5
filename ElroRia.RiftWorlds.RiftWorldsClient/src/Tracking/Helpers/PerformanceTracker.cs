/*
 * Accumulates frame times and memory samples for one named tracking period, and derives FPS and
 * memory figures from those totals. The first DelayFrames frames are dropped; every later frame
 * adds to the running totals and can update the slowest and fastest frame. Memory samples are
 * counted independently and are not delayed. Reset puts sentinel values into the extremes, so the
 * first real value replaces them.
 */
using ElroRia.RiftWorlds.RiftWorldsClient.Tracking.VOs;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Tracking.Helpers
{
	public class PerformanceTracker
	{
		/// <summary>
		/// Frames divided by time: 120 frames over 2 gives 60. With no frames counted the result is
		/// 0/0, which is NaN.
		/// </summary>
		public float AverageFPS { get { return totalFrames / totalTime; } }
		/// <summary>
		/// The slowest frame gives the lowest rate: a frame of 0.05 gives 20. Until a frame is
		/// registered, this reflects the MinValue sentinel rather than a rate.
		/// </summary>
		public float MinFPS { get { return 1 / slowestFrame; } }
		public float MaxFPS { get { return 1 / fastestFrame; } }
		public float TotalTrackingTime { get { return totalTime; } }
		/// <summary>
		/// Slow frames per unit of tracked time: 4 slow frames over 10 gives 0.4.
		/// </summary>
		public float SlowFPS { get { return totalSlowFrames / totalTime; } }
		
		/// <summary>
		/// All three averages divide by the sample count and give NaN when no sample has been
		/// registered.
		/// </summary>
		public float AverageTotalMemory { get { return totalTotalMemory / memorySamples; } }
		public float AverageFreeMemory { get { return totalFreeMemory / memorySamples; } }
		public float AverageUsedMemory { get { return totalUsedMemory / memorySamples; } }
		public float MinUsedMemory { get { return minUsedMemory; } }
		public float MaxUsedMemory { get { return maxUsedMemory; } }
        public float DebugTotalMemorySamples { get { return memorySamples; } }

        public string Name { get; private set; }
		public int DelayFrames { get; private set; }
		
		/// <summary>
		/// A frame counts as slow when it is longer than this, in the same unit as the frame times
		/// passed in.
		/// </summary>
		private readonly float slowFrameThreshold = 0.2f;

		private int totalFrames; //total frames tracked
		private int totalSlowFrames; // total number of frames with frame time greather than slowFrameThreshold
		private float totalTime; // total tracking time
		private float slowestFrame; // slowest frame tracked (used for calculating min fps)
		private float fastestFrame; // fastest frame tracked (used for calculating max fps)

		private float totalTotalMemory;
		private float totalFreeMemory;
		private float totalUsedMemory;
		private float memorySamples;
		private float minUsedMemory;
		private float maxUsedMemory;

		public PerformanceTracker(string name, int delayFrames)
		{
			DelayFrames = delayFrames;
			Name = name;
			Reset();
		}

		public void RegisterFrame(float frameTime)
		{
			// With a delay of 3, the fourth frame is the first one counted. The counter is
			// consumed, and Reset does not restore it.
			if (DelayFrames > 0)
			{
				DelayFrames--;
				return;
			}
			
			totalTime += frameTime;
			
			totalFrames++;
			if (frameTime > slowFrameThreshold)
			{
				totalSlowFrames++;
			}

			// Because slowestFrame starts at MinValue and fastestFrame at MaxValue, the first
			// counted frame sets both.
			if (frameTime > slowestFrame)
			{
				slowestFrame = frameTime;
			}

			if (frameTime < fastestFrame)
			{
				fastestFrame = frameTime;
			}
		}

		public void RegisterMemorySample(MemorySampleVO memorySample)
		{
			totalFreeMemory += memorySample.Free;
			totalUsedMemory += memorySample.Used;
			totalTotalMemory += memorySample.Total;

			if (memorySample.Used > maxUsedMemory)
			{
				maxUsedMemory = memorySample.Used;
			}

			if (memorySample.Used < minUsedMemory)
			{
				minUsedMemory = memorySample.Used;
			}
			
			memorySamples++;
		}

		public void Reset()
		{
			totalSlowFrames = 0;
			totalFrames = 0;
			totalTime = 0;
			slowestFrame = float.MinValue;
			fastestFrame = float.MaxValue;
			totalTotalMemory = 0;
			totalFreeMemory = 0;
			totalUsedMemory = 0;
			memorySamples = 0;
			maxUsedMemory = float.MinValue;
			minUsedMemory = float.MaxValue;
		}

		/// <summary>
		/// AverageTotalMemory is not included in this string.
		/// </summary>
		public override string ToString()
		{
			return "AverageFPS = " + AverageFPS + " :: " + 
			       "MinFPS = " + MinFPS + " :: " + 
			       "MaxFPS = " + MaxFPS + " :: " + 
			       "TotalTrackingTime = " + TotalTrackingTime + " :: " + 
			       "SlowFPS = " + SlowFPS + " :: " +
			       "AverageFreeMemory = " + AverageFreeMemory + " :: " + 
			       "AverageUsedMemory = " + AverageUsedMemory + " :: " +
			       "MinUsedMemory = " + MinUsedMemory + " :: " +
			       "MaxUsedMemory = " + MaxUsedMemory;
		}
	}
}
