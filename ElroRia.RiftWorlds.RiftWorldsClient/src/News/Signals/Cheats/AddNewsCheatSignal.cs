/*
 * A signal that carries a single int payload and has no members of its own.
 */
using ElroRia.RiftWorlds.Communication.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.News.Signals.Cheats
{
	public class AddNewsCheatSignal : Signal<int>
	{}
}
