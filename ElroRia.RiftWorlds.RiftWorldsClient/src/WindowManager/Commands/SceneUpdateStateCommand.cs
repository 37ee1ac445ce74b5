/*
 * Records the requested scene in ApplicationStateModel, then forwards the scene and its three
 * flags (async, direct activation, loading overlay) unchanged through SceneStateUpdatedSignal. The
 * model is written first, so the stored scene already matches the dispatched one.
 */
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.RiftWorldsClient.Application.Model;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.GeneralUtilities.Helpers;
using ElroRia.RiftWorlds.RiftWorldsClient.WindowManager.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.WindowManager.Commands
{
	internal class SceneUpdateStateCommand : Command<SceneNames, bool, bool, bool>
	{
		public override void Execute(SceneNames sceneState, bool async, bool directActivation, bool requiresLoadingOverlay)
		{
			var applicationState = ModelRegistry.Get<ApplicationStateModel>();
			applicationState.Scene = sceneState;

		    SignalRegistry<SceneNames, bool, bool, bool>.Get<SceneStateUpdatedSignal>()
                .Dispatch(sceneState, async, directActivation, requiresLoadingOverlay);
		}
	}
}
