using ElroRia.RiftWorlds.Communication.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.UICommunication.WindowManager;
using ElroRia.RiftWorlds.GeneralUtilities.Helpers;

namespace ElroRia.RiftWorlds.RiftWorldsClient.WindowManager.Signals
{
    /// <summary>
    /// open a scene and give the WindowManager which is responsible to complete this request
    /// additionally open a specified dialog of the requested scene
    /// </summary>
	public class OpenSceneSignal : Signal<SceneNames, TransitionContext>
	{
	}
}
