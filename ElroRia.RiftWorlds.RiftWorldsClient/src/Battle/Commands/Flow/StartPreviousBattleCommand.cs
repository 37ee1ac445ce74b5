/*
 * Starts the PvE battle before the current one: it clears the window history, reads the current
 * battle id from the battle model, and asks the PvE configuration service for the battle before
 * it. If one exists, its id is dispatched before the battle start signal; otherwise the lobby
 * opens.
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
	public class StartPreviousBattleCommand : Command
	{
		public override void Execute()
		{
			// Clearing happens before the branch, so it runs whether a battle starts or the lobby
			// opens.
			SignalRegistry.Get<ClearWindowHistorySignal>().Dispatch();

			// This id is read before any signal is dispatched, so it is still the id of the battle
			// being left.
			int battleId = ModelRegistry.Get<BattleModel>().PvEBattleId;

			// Looks up the battle before the current one; null means there is no earlier battle.
			global::ElroRia.RiftWorlds.RiftWorldsClient.Balancing.VOs.BattleConfigurationVO previousBattle = ServiceRegistry.Get<PvEConfigurationService>().GetPreviousBattleById(battleId);
			if (previousBattle != null)
			{
				SignalRegistry<int>.Get<SetPvEBattleIdSignal>().Dispatch(previousBattle.Id);
				SignalRegistry.Get<BattleStartSignal>().Dispatch();
				return;
			}

			// With no earlier battle, the player goes to the lobby instead.
			SignalRegistry<SceneStates, TransitionContext>.Get<OpenWindowSignal>().Dispatch(SceneStates.Lobby, null);
		}
	}
}
