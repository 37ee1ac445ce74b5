/*
 * Payload-free signal that the config binds to TrackConnectionCommand.
 */
using ElroRia.RiftWorlds.Communication.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Tracking.Signals
{
	public class TrackConnectionSignal : Signal
	{
	}
}
