/*
 * Parameterless signal type; subscribers receive no arguments when it is dispatched.
 */
using ElroRia.RiftWorlds.Communication.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Hero.Server.Signals
{
	public class HeroSetFavoriteReceivedSignal : Signal
	{
	}
}
