using ElroRia.RiftWorlds.Communication.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Time.Signals
{
	/// <summary>
	/// Signal is dispatched for the update loop
	/// </summary>
	public class DeltaUpdateSignal : Signal <float, float>
	{
	}
}
