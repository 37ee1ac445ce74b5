/*
 * A signal type whose dispatch carries a single bool to its listeners.
 */
using ElroRia.RiftWorlds.Communication.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Application.Signals
{
	public class ApplicationPauseStateSignal : Signal<bool>
	{}
}
