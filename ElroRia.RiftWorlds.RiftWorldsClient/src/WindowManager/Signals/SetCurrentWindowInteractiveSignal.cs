/*
 * Signal type whose payload is a single bool value.
 */
using ElroRia.RiftWorlds.Communication.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.WindowManager.Signals
{
	public class SetCurrentWindowInteractiveSignal : Signal<bool>
	{
	}
}
