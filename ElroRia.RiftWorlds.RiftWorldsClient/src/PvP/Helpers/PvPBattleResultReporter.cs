/*
 * Records the PvP outcome when a battle ends. Team1 winning counts as Won and any other winner as
 * Lost. It then dispatches the battle-result log signal and the finish-battle request signal.
 */
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.BattleLog.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Helpers;
using ElroRia.RiftWorlds.RiftWorldsClient.PvP.Enums;
using ElroRia.RiftWorlds.RiftWorldsClient.PvP.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.PvP.Signals.Server;
using ElroRia.RiftWorlds.RiftWorldsClient.Team.Enums;

namespace ElroRia.RiftWorlds.RiftWorldsClient.PvP.Helpers
{
    class PvPBattleResultReporter : IBattleResultReporter
    {
        public void Report(Teams winner)
        {
            PvPRuntimeModel model = ModelRegistry.Get<PvPRuntimeModel>();
            // The outcome is written before either signal is dispatched, so handlers that read
            // PvPRuntimeModel see it.
            if (winner == Teams.Team1)
            {
                model.BattleOutcome = PvPBattleOutcomes.Won;
            }
            else
            {
                model.BattleOutcome = PvPBattleOutcomes.Lost;
            }

            SignalRegistry.Get<LogBattleResultSignal>().Dispatch();

            SignalRegistry.Get<PvPFinishBattleRequestSignal>().Dispatch();
        }
    }
}
