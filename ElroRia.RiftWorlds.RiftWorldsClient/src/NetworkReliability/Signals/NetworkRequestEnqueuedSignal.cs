/*
 * Signal carrying a just-enqueued request; the config entry binds it to
 * NetworkRequestEnqueuedCommand.
 */
using ElroRia.RiftWorlds.Communication.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.NetworkReliability.VOs;

namespace ElroRia.RiftWorlds.RiftWorldsClient.NetworkReliability.Signals
{
	public class NetworkRequestEnqueuedSignal : Signal<NetworkRequestVO>
	{
	}
}
