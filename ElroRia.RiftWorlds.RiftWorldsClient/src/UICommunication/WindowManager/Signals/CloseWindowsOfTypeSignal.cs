/*
 * Signal type whose payload is a SceneStates value.
 */
using ElroRia.RiftWorlds.Communication.Signals;
using ElroRia.RiftWorlds.GeneralUtilities;

namespace ElroRia.RiftWorlds.RiftWorldsClient.UICommunication.WindowManager.Signals
{
	public class CloseWindowsOfTypeSignal : Signal<SceneStates>
	{
	}
}
