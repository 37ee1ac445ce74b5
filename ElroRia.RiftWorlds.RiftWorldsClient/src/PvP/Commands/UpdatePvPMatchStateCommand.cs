/*
 * Stores the given match state in PvPRuntimeModel and then dispatches PvPMatchStateUpdatedSignal
 * with the same value. Because of this order, listeners that read the model see the new state.
 */
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.RiftWorldsClient.PvP.Enums;
using ElroRia.RiftWorlds.RiftWorldsClient.PvP.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.PvP.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.PvP.Commands
{
	internal class UpdatePvPMatchStateCommand : Command<PvPMatchStates>
	{
		public override void Execute(PvPMatchStates matchState)
		{
			PvPRuntimeModel model = ModelRegistry.Get<PvPRuntimeModel>();
			model.CurrentMatchState = matchState;
			SignalRegistry<PvPMatchStates>.Get<PvPMatchStateUpdatedSignal>().Dispatch(matchState);
		}
	}
}
