/*
 * Declares a signal type that carries no payload.
 */
using ElroRia.RiftWorlds.Communication.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Battlefield.Signals
{
	public class BuildGridSignal : Signal
	{
	}
}
