/*
 * Carries no payload; its class alone identifies it in the registry.
 */
using ElroRia.RiftWorlds.Communication.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient
{
	public class InitializeNanigansModuleSignal : Signal
	{ }
}
