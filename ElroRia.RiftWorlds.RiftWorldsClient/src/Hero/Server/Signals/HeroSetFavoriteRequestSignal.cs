/*
 * Signal carrying a long and a bool, the same parameters HeroSetFavoriteRequestCommand takes.
 */
using ElroRia.RiftWorlds.Communication.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Hero.Server.Signals
{
	public class HeroSetFavoriteRequestSignal : Signal<long, bool>
	{
	}
}
