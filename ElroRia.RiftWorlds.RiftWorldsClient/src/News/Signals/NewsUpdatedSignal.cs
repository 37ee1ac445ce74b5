/*
 * A signal with no payload and no members beyond its Signal base.
 */
using ElroRia.RiftWorlds.Communication.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.News.Signals
{
	public class NewsUpdatedSignal : Signal
	{}
}
