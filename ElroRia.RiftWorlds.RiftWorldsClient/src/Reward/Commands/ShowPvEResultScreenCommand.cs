/*
 * Opens the PvE result screen when run, by dispatching OpenWindowSignal with
 * SceneStates.PveResultScreen and a null transition context.
 */
using ElroRia.RiftWorlds.RiftWorldsClient.Reward.VOs;
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.GeneralUtilities;
using ElroRia.RiftWorlds.RiftWorldsClient.UICommunication.WindowManager;
using ElroRia.RiftWorlds.RiftWorldsClient.WindowManager.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Reward.Commands
{
	public class ShowPvEResultScreenCommand : Command<RewardVO>
	{
		public override void Execute(RewardVO reward) 
		{
			SignalRegistry<SceneStates, TransitionContext>.Get<OpenWindowSignal>().Dispatch(SceneStates.PveResultScreen, null);
		}
	}
}
