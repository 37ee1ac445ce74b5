/*
 * Holds one memory reading; PerformanceTracker sums all three fields and tracks the extremes of
 * Used.
 */
namespace ElroRia.RiftWorlds.RiftWorldsClient.Tracking.VOs
{
	public class MemorySampleVO
	{
		public float Total { get; set; }
		public float Free { get; set; }
		public float Used { get; set; }
	}
}
