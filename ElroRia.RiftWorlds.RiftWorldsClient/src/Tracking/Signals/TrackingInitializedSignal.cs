/*
 * Payload-free signal that the config registers with no command.
 */
using ElroRia.RiftWorlds.Communication.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Tracking.Signals
{
	public class TrackingInitializedSignal : Signal
	{
	}
}
