/*
 * Reports a finished PvE battle. It picks a rating from the winner, logs the battle result, then
 * requests the battle finish with the ongoing battle id and that rating.
 */
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.BattleLog.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Helpers;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.PvE.Signals.Server.Battle;
using ElroRia.RiftWorlds.RiftWorldsClient.Team.Enums;

namespace ElroRia.RiftWorlds.RiftWorldsClient.PvE.Helpers
{
    internal class PvEBattleResultReporter : IBattleResultReporter
    {
        public void Report(Teams winner)
        {
            BattleModel battleModel = ModelRegistry.Get<BattleModel>();

            // Team1 winning gives 300, Team2 gives 10, and any other Teams value leaves the rating
            // at 0.
            int rating = 0;
            switch (winner)
            {
                case Teams.Team1:
                    rating = 300;
                    break;
                case Teams.Team2:
                    rating = 10;
                    break;
            }

            SignalRegistry.Get<LogBattleResultSignal>().Dispatch();

            FinishPvEBattleRequestSignal finishPvEBattleRequestSignal = SignalRegistry<long, int>.Get<FinishPvEBattleRequestSignal>();
            finishPvEBattleRequestSignal.Dispatch(battleModel.OngoingBattleId, rating);
        }
    }
}
