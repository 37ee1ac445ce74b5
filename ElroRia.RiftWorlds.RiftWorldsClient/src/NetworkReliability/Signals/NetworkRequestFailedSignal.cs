/*
 * Signal carrying a failed request's id and its error context to the failure command.
 */
using ElroRia.RiftWorlds.Communication.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.NetworkReliability.VOs;

namespace ElroRia.RiftWorlds.RiftWorldsClient.NetworkReliability.Signals
{
	public class NetworkRequestFailedSignal : Signal<int, NetworkErrorContext>
	{
	}
}
