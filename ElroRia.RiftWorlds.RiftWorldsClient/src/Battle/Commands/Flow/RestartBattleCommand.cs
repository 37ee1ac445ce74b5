/*
 * Restarts the current PvE battle. It clears the window history, dispatches the battle id already
 * stored in BattleModel, and then dispatches the battle start signal.
 */
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Signals.Flow;
using ElroRia.RiftWorlds.RiftWorldsClient.UICommunication.WindowManager;
using ElroRia.RiftWorlds.RiftWorldsClient.WindowManager.Signals;

using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.GeneralUtilities;
using ElroRia.RiftWorlds.RiftWorldsClient.Balancing.Services;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Battle.Commands.Flow
{
	public class RestartBattleCommand : Command
	{
		public override void Execute()
		{
			SignalRegistry.Get<ClearWindowHistorySignal>().Dispatch();
			// The id signal goes out before BattleStartSignal, the same order
			// StartNextBattleCommand uses for a new battle.
			SignalRegistry<int>.Get<SetPvEBattleIdSignal>().Dispatch(ModelRegistry.Get<BattleModel>().PvEBattleId);
			SignalRegistry.Get<BattleStartSignal>().Dispatch();
		}
	}
}
