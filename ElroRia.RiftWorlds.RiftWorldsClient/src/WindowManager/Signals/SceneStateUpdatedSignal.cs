/*
 * Dispatched by SceneUpdateStateCommand after it stores the new scene in ApplicationStateModel.
 */
using ElroRia.RiftWorlds.Communication.Signals;
using ElroRia.RiftWorlds.GeneralUtilities.Helpers;

namespace ElroRia.RiftWorlds.RiftWorldsClient.WindowManager.Signals
{
	public class SceneStateUpdatedSignal : Signal<SceneNames, bool, bool, bool>
	{
	}
}
