/*
 * Ends a PvP wave when one side has no living heroes. While the WaveModel's end conditions are
 * unresolved, it checks Team1 and then Team2. The first team found with all heroes dead loses: the
 * wave is marked resolved and BattleEndSignal is dispatched with the other team as winner.
 */
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Helpers;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.Team.Entities;
using ElroRia.RiftWorlds.RiftWorldsClient.Team.Enums;
using ElroRia.RiftWorlds.RiftWorldsClient.Waves.Model;

namespace ElroRia.RiftWorlds.RiftWorldsClient.PvP.Helpers
{
    class PvPBattleWinConditionResolver : IBattleWinConditionResolver
    {
        public void CheckWinConditions()
        {
            WaveModel waveModel = ModelRegistry.Get<WaveModel>();
            // Once the wave end conditions are resolved, later calls do nothing.
            if (!waveModel.HasResolvedWaveEndConditions)
            {
                BattleService battleService = ServiceRegistry.Get<BattleService>();
                // If both teams are dead at the same check, Team1 is tested first, so Team2 is
                // reported as the winner.
                if (battleService.AreAllHeroesDead(Teams.Team1))
                {
                    // WaveResolved is called before the dispatch in both branches.
                    waveModel.WaveResolved();
                    SignalRegistry<Teams>.Get<BattleEndSignal>().Dispatch( Teams.Team2);
                }
                else if (battleService.AreAllHeroesDead(Teams.Team2))
                {
                    waveModel.WaveResolved();
                    SignalRegistry<Teams>.Get<BattleEndSignal>().Dispatch(Teams.Team1);
                }
            }
        }
    }
}
