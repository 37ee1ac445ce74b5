/*
 * Signal carrying two float values as its payload arguments.
 */
using ElroRia.RiftWorlds.Communication.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Time.Signals
{
	public class SystemDeltaUpdateSignal : Signal<float, float> { }
}
