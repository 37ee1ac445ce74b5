/*
 * Signal type whose payload is a SceneStates value.
 */
using ElroRia.RiftWorlds.Communication.Signals;
using ElroRia.RiftWorlds.GeneralUtilities;

namespace ElroRia.RiftWorlds.RiftWorldsClient.WindowManager.Signals
{
	public class ClosedPopupWindowSignal : Signal<SceneStates>
	{
	}
}
