/*
 * Signal type whose payload is a SceneStates value together with a TransitionContext.
 */
using ElroRia.RiftWorlds.Communication.Signals;
using ElroRia.RiftWorlds.GeneralUtilities;
using ElroRia.RiftWorlds.RiftWorldsClient.UICommunication.WindowManager;

namespace ElroRia.RiftWorlds.RiftWorldsClient.WindowManager.Signals
{
	public class ReplaceWindowSignal : Signal<SceneStates, TransitionContext>
	{
	}
}
