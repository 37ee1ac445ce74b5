/*
 * Signal type whose payload is a single long value.
 */
using ElroRia.RiftWorlds.Communication.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient
{
	public class HeroSelectedSignal : Signal<long>
	{
	}
}
