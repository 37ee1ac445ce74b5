/*
 * Takes a sample of current memory usage as a value object.
 */
using ElroRia.RiftWorlds.RiftWorldsClient.Tracking.VOs;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Tracking.Services
{
	public interface IMemoryUsageStats
	{
		MemorySampleVO GetMemoryUsageStats();
	}
}
