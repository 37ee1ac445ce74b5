/*
 * Same payload as SceneStateUpdatedSignal: a scene name plus three bool flags.
 */
using ElroRia.RiftWorlds.Communication.Signals;
using ElroRia.RiftWorlds.GeneralUtilities.Helpers;

namespace ElroRia.RiftWorlds.RiftWorldsClient.WindowManager.Signals
{
	public class SceneStateUpdateSignal : Signal<SceneNames, bool, bool, bool>
	{
	}
}
