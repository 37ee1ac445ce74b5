/*
 * Starts a PvE battle for a team id, but only when no battle phase is active. It publishes the
 * team id, sets the battle source to Normal and dispatches the internal start signal.
 */
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.GeneralUtilities.Logging;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Enums;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Helpers;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.PvE.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.PvE.Signals.Flow;

namespace ElroRia.RiftWorlds.RiftWorldsClient.PvE.Commands.Flow
{
    internal class StartPvEBattleCommand : Command<int>
    {
        public override void Execute(int teamId)
        {
            // Any phase other than None logs a warning and drops the request, so a start issued
            // during an active phase does nothing.
            if (ModelRegistry.Get<BattleModel>().Phase != BattlePhases.None)
            {
                Log.Warning(LogCategory.PvE, this, "Attempted to start battle when battle phase is currently " + ModelRegistry.Get<BattleModel>().Phase + " - expected None");
                return;
            }
            SignalRegistry<int>.Get<SetPvEBattleTeamIdSignal>().Dispatch(teamId);
            ModelRegistry.Get<BattleModel>().Source = BattleSources.Normal;
            SignalRegistry.Get<StartPvEBattleInternalSignal>().Dispatch();
        }
    }
}
