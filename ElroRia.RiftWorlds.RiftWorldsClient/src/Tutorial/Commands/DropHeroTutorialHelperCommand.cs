/*
 * Spawns, one at a time, every hero id that BattleService reports as available, all for Team1.
 * Each hero is registered with HeroSpawnService, charged mana and placed in the free zone nearest
 * the tutorial's second-hero spawn position. Each placement is then announced through
 * HeroSpawnedSignal and LogHeroSpawnedSignal.
 */
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.Communication.Helpers;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.BattleLog.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Model.Interfaces;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.Battlefield.Helpers;
using ElroRia.RiftWorlds.RiftWorldsClient.Battlefield.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.Battlefield.Signals.Spawning;
using ElroRia.RiftWorlds.RiftWorldsClient.Battlefield.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.Team.Enums;
using ElroRia.RiftWorlds.RiftWorldsClient.Tutorial.Services;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Tutorial.Commands
{
    class DropHeroTutorialHelperCommand : Command
    {
        public override void Execute()
        {
            var heroIds = ServiceRegistry.Get<BattleService>().GetAvailableHeroIds();

            for (var i = 0; i < heroIds.Count; i++)
            {
                var heroId = heroIds[i];
                var teamTeam1 = Teams.Team1;
                // Creating the hero first provides the in-game id that AddHeroToGrid needs to look
                // the hero up and move it onto its zone.
                var inGameId = ServiceRegistry.Get<HeroSpawnService>()
                    .AddWithHeroId(heroId, teamTeam1, -1);
                var heroEntity = ServiceRegistry.Get<HeroSpawnService>().GetHero<IBalanceEntity>(inGameId);
                var heroStats = heroEntity.Configuration.Balancing;

                var zoneSpawn = ServiceRegistry.Get<TutorialConfigurationService>().GetSecondHeroSpawnPosition();
                var manaService = ServiceRegistry.Get<ManaService>();
                manaService.SpendMana(teamTeam1, heroEntity.ConfigurationId);
                // Every hero starts from the same position. Because AddHeroToGrid marks each
                // placed zone's cells as taken, the spiral search puts later heroes on other free
                // cells.
                var zone = ServiceRegistry.Get<BattleFieldGridService>()
                    .FindFreeZone(zoneSpawn, heroStats.GridColumns, heroStats.GridRows, teamTeam1);
                // Set before registration so the stored zone carries the hero id.
                zone.HeroId = heroId;

                var spawnedZone = ServiceRegistry.Get<BattleFieldGridService>().AddHeroToGrid(zone, inGameId, teamTeam1);
                
                // HeroSpawnedSignal takes a list, so the single zone is wrapped in one.
                var list = new InternalList<SpawnZoneVO>(new[] { spawnedZone });
                SignalRegistry<InternalList<SpawnZoneVO>>.Get<HeroSpawnedSignal>().Dispatch(list);
                
                var heroLogSignal = SignalRegistry<long, Teams, Cell, bool>.Get<LogHeroSpawnedSignal>();
                heroLogSignal.Dispatch(heroId, Teams.Team1, spawnedZone.GetBottomLeftOccupiedCell(), true);
            }
        }
    }
}
