/*
 * Spawns a helper hero on Team1. It reads the hero's configuration for its grid footprint and
 * registers the hero with HeroSpawnService to get an in-game id. It searches for a free zone near
 * the requested cell, places the hero in the grid, and announces the placed zone on
 * HeroSpawnedSignal.
 */
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.RiftWorldsClient.Balancing.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.Battlefield.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.Battlefield.Signals.Spawning;
using ElroRia.RiftWorlds.RiftWorldsClient.Hero.Balancing.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.Team.Enums;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Battlefield.Commands.Spawning
{
    internal class SpawnHelperHeroCommand : Command<BattleEntityConfigurationVO>
    {
        public override void Execute(BattleEntityConfigurationVO helperHero)
        {
            var heroConfig = Communication.ServiceRegistry.Get<HeroConfigurationService>().GetHeroConfiguration(helperHero.ConfigurationId);

            // Team1 is fixed here and in both grid calls, so a helper always joins that side.
            int inGameId = Communication.ServiceRegistry.Get<HeroSpawnService>().AddWithBalancingId(helperHero.ConfigurationId, helperHero.Stars, helperHero.Level, Teams.Team1);

            Helpers.Cell spawnCell = new Helpers.Cell(helperHero.PosX, helperHero.PosY);
            // The zone size comes from the hero's balancing columns and rows. The requested cell
            // is where the search starts, not necessarily where the hero ends up.
            VOs.SpawnZoneVO spawnZone = Communication.ServiceRegistry.Get<BattleFieldGridService>().FindFreeZone(spawnCell, heroConfig.Balancing.GridColumns, heroConfig.Balancing.GridRows, Teams.Team1);
            // The zone returned by AddHeroToGrid, not the search result, is what gets broadcast.
            VOs.SpawnZoneVO beefedUpZone = Communication.ServiceRegistry.Get<BattleFieldGridService>().AddHeroToGrid(spawnZone, inGameId, Teams.Team1);
            
            // HeroSpawnedSignal carries a list of zones, so the single zone is wrapped in a
            // one-element list.
            var spawnZoneList = new Communication.Helpers.InternalList<VOs.SpawnZoneVO>(new[] { beefedUpZone });

            SignalRegistry<Communication.Helpers.InternalList<VOs.SpawnZoneVO>>.Get<HeroSpawnedSignal>().Dispatch(spawnZoneList);
        }
    }
}
