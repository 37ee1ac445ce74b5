/*
 * Signal carrying the content gate type whose feature was found blocked.
 */
using ElroRia.RiftWorlds.Communication.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.ContentGate.Helpers;

namespace ElroRia.RiftWorlds.RiftWorldsClient.ContentGate.Signals
{
	public class ContentGateBlockedSignal : Signal<ContentGateTypes>
	{ }
}
