/*
 * Declares a signal type that carries no payload.
 */
using ElroRia.RiftWorlds.Communication.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Hero.Server.Signals
{
	public class HeroDataReceivedSignal : Signal
	{
	}
}
