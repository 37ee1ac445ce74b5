/*
 * Tutorial step that, when performed, dispatches the tutorial-finished request signal through the
 * signal registry; it takes no parameters and keeps no state.
 */
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.MetaLoop.Tutorial.Actions;
using ElroRia.RiftWorlds.RiftWorldsClient.Tutorial.Signals.Server;

namespace ElroRia.RiftWorlds.Assets.Scripts.MetaLoop.Tutorial.Conditions
{
	public class SetTutorialFinishedAction : BaseTutorialAction
	{
		public override void PerformAction()
		{
			SignalRegistry.Get<TutorialFinishedRequestSignal>().Dispatch();
		}
	}
}
