/*
 * A signal with no payload; listeners tell it apart by its type alone.
 */
using ElroRia.RiftWorlds.Communication.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.News.Signals
{
	public class ShowNewsSignal : Signal
	{}
}
