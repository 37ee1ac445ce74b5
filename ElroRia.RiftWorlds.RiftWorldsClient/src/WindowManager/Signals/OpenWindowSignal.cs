/*
 * Signal type with SceneStates and TransitionContext payload; ShowPvEResultScreenCommand
 * dispatches it with a null context.
 */
using ElroRia.RiftWorlds.Communication.Signals;
using ElroRia.RiftWorlds.GeneralUtilities;
using ElroRia.RiftWorlds.RiftWorldsClient.UICommunication.WindowManager;

namespace ElroRia.RiftWorlds.RiftWorldsClient.WindowManager.Signals
{
	public class OpenWindowSignal : Signal<SceneStates, TransitionContext>
	{
	}
}
