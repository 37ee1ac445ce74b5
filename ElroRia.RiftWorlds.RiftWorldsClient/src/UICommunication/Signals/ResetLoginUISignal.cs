/*
 * Parameterless signal type; dispatching it sends no data to its listeners.
 */
using ElroRia.RiftWorlds.Communication.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.UICommunication.Signals
{
	public class ResetLoginUISignal : Signal { }
}
