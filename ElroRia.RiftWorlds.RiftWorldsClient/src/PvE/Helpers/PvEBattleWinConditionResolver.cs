/*
 * Checks whether the current PvE wave has ended and announces the result only once. The wave
 * model's resolved flag stops any repeat handling. The player's defeat is checked before the
 * enemy's, so if both teams are wiped out at the same time the battle is reported as lost, with
 * Team2 sent as the winner.
 */
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Helpers;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.Team.Enums;
using ElroRia.RiftWorlds.RiftWorldsClient.Waves.Model;

namespace ElroRia.RiftWorlds.RiftWorldsClient.PvE.Helpers
{
    internal class PvEBattleWinConditionResolver : IBattleWinConditionResolver
    {
        public void CheckWinConditions()
        {
            WaveModel waveModel = ModelRegistry.Get<WaveModel>();

            if (waveModel.HasResolvedWaveEndConditions)
                return;

            var battleService = ServiceRegistry.Get<BattleService>();
            bool playerLost = battleService.AreAllHeroesDead(Teams.Team1);

            if (playerLost)
            {
                // The wave is marked resolved before the signal is dispatched, so any later check
                // returns early.
                waveModel.WaveResolved();
                SignalRegistry<Teams>.Get<BattleEndSignal>().Dispatch(Teams.Team2);
                return;
            }

            bool gotAllWaveScores = battleService.AreAllHeroesDead(Teams.Team2);

            if (gotAllWaveScores)
            {
                waveModel.WaveResolved();
                SignalRegistry.Get<Waves.Signals.FinishWaveSignal>().Dispatch();
            }
        }
    }
}
