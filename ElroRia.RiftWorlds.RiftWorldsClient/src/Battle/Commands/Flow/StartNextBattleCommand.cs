/*
 * Moves on to the next PvE battle. After clearing the window history it asks
 * PvEConfigurationService for the next battle configuration. When there is none it opens the lobby
 * scene with no transition context and stops. Otherwise it dispatches that battle's id and then
 * the battle start signal.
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
	public class StartNextBattleCommand : Command
	{
		public override void Execute()
		{
			SignalRegistry.Get<ClearWindowHistorySignal>().Dispatch();

			PvEConfigurationService balancingPvE = ServiceRegistry.Get<PvEConfigurationService>();

			global::ElroRia.RiftWorlds.RiftWorldsClient.Balancing.VOs.BattleConfigurationVO nextBattle = balancingPvE.GetNextBattleConfiguration();
			// A null configuration means there is no next battle, so the lobby opens and no id or
			// start signal is sent.
			if (nextBattle == null)
			{
				SignalRegistry<SceneStates, TransitionContext>.Get<OpenWindowSignal>().Dispatch(SceneStates.Lobby, null);
				return;
			}

			SignalRegistry<int>.Get<SetPvEBattleIdSignal>().Dispatch(nextBattle.Id);

			SignalRegistry.Get<BattleStartSignal>().Dispatch();
		}
	}
}
