/*
 * Turns on the infinite-mana cheat, then spawns each hero listed in the current playground
 * configuration. For each hero, the grid footprint comes from its balancing columns and rows, and
 * a zone is requested at its grid cell for its team. A spawn signal is dispatched only when that
 * zone is valid. Otherwise a warning is logged and the loop moves on to the next hero, so one
 * blocked position does not stop the others.
 */
using System.Collections.Generic;
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.GeneralUtilities.Logging;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Signals.Cheats;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.Battlefield.Helpers;
using ElroRia.RiftWorlds.RiftWorldsClient.Battlefield.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.Battlefield.Signals.Spawning;
using ElroRia.RiftWorlds.RiftWorldsClient.Hero.Balancing.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.Playground.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.Playground.VOs;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Playground.Commands
{
    class EnteredPlaygroundBattleCommand : Command
    {
        public override void Execute()
        {
            SetInfiniteManaCheatSignal setInfiniteManaCheatSignal = SignalRegistry<bool>.Get<SetInfiniteManaCheatSignal>();
            // Dispatched before any hero is spawned.
            setInfiniteManaCheatSignal.Dispatch(true);
            
            List<PlaygroundHeroVO> heroes = ModelRegistry.Get<PlaygroundModel>().CurrentConfiguration.Heroes;
            for (int i = 0; i < heroes.Count; i++)
            {
                PlaygroundHeroVO vo = heroes[i];
                var heroConfigurationService = ServiceRegistry.Get<HeroConfigurationService>();
                var heroConfiguration = heroConfigurationService.GetHeroConfiguration(vo.HeroId);
                var cell = new Cell(vo.GridX, vo.GridY);
                BattleFieldGridService battleFieldService = ServiceRegistry.Get<BattleFieldGridService>();
                // The zone covers GridColumns by GridRows cells starting at the hero's cell. The
                // result is checked for validity below before it is used.
                var zone = battleFieldService.CreateZoneIfFree(cell, heroConfiguration.Balancing.GridColumns,
                    heroConfiguration.Balancing.GridRows, vo.Team);

                // An invalid zone means the hero is skipped, not placed elsewhere. The warning
                // carries its intended X and Y.
                if (zone.IsValid())
                {
                    SpawnHeroFromDataVO heroToSpawn = new SpawnHeroFromDataVO(zone, vo.HeroId, vo.Stars, vo.Level, vo.Team);
                    var spawHeroFromDataSignal = SignalRegistry<SpawnHeroFromDataVO>.Get<SpawnHeroFromDataSignal>();
                    spawHeroFromDataSignal.Dispatch(heroToSpawn);
                }
                else
                {
                    Log.Warning(LogCategory.PLAYGROUND, "Unable to spawn hero at location: " + vo.GridX + "," + vo.GridY);
                }
            }
        }
    }
}
