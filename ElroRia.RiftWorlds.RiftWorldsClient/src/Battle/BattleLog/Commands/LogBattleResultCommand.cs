/*
 * Writes every spawned hero's remaining health into its own team's battle log;
 * BattleLogConfigEntry runs it when LogBattleResultSignal is dispatched.
 */
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.BattleLog.Models;
using ElroRia.RiftWorlds.RiftWorldsClient.Battlefield.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.BattleLog.VOs;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Battle.BattleLog.Commands
{
    class LogBattleResultCommand : Command
    {
        public override void Execute()
        {
            var battleLogModel = ModelRegistry.Get<BattleLogModel>();
            var heroAdapters = ServiceRegistry.Get<HeroSpawnService>().GetSpawnedHeroes<Helper.HeroAdapter>();

            for (var i = 0; i < heroAdapters.Count; i++)
            {
                var heroAdapter = heroAdapters[i];
                // Each hero gets a new entry that carries only its id and current health. The team
                // log's AddOrUpdateHeroLog handles any entry it already holds for that hero.
                var logVo = new BattleHeroLogVO(heroAdapter.HeroId);
                logVo.HpLeft = heroAdapter.Health;

                battleLogModel.GetTeamLog(heroAdapter.Team).AddOrUpdateHeroLog(logVo);
            }
        }
    }
}
