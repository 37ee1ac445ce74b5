/*
 * Signal type whose payload is a SceneStates value, a TransitionContext and a string.
 */
using ElroRia.RiftWorlds.Communication.Signals;
using ElroRia.RiftWorlds.GeneralUtilities;
using ElroRia.RiftWorlds.RiftWorldsClient.UICommunication.WindowManager;

namespace ElroRia.RiftWorlds.RiftWorldsClient.WindowManager.Signals
{
	public class OpenSceneWithTransitionSignal : Signal<SceneStates, TransitionContext, string>
	{
	}
}
