/*
 * Signal carrying the id of a request that succeeded.
 */
using ElroRia.RiftWorlds.Communication.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.NetworkReliability.Signals
{
	public class NetworkRequestSucceededSignal : Signal<int>
	{
	}
}
