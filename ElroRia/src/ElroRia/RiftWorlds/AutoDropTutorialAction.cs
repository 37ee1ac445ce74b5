/*
 * Tutorial step that dispatches two parameterless signals in a fixed order: first the one that
 * loads the saved grid, then the hero-drop tutorial helper signal.
 */
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.MetaLoop.Tutorial.Actions;
using ElroRia.RiftWorlds.RiftWorldsClient;
using ElroRia.RiftWorlds.RiftWorldsClient.Battlefield.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.Battlefield.Signals.Grid;

namespace ElroRia.RiftWorlds
{
	public class AutoDropTutorialAction : BaseTutorialAction
	{
		public override void PerformAction()
		{
			SignalRegistry.Get<LoadSavedGridSignal>().Dispatch();
			SignalRegistry.Get<DropHeroTutorialHelperSignal>().Dispatch();
        }
	}
}
