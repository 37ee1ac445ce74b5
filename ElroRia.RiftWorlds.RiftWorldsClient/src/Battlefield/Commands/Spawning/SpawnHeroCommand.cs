/*
 * Places a hero from a player's roster into a spawn zone for a team. It first loads the player's
 * configuration for that hero and stops if none exists. It then requests removal of any hero of
 * the same id the team already has, through RemoveHeroSignal, and stops if mana is too low.
 * Otherwise it spends the mana, registers the hero with HeroSpawnService and writes it into the
 * battlefield grid. Finally it dispatches HeroSpawnedSignal for the occupied cells and
 * LogHeroSpawnedSignal for the battle log.
 */
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.Communication.Helpers;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.GeneralUtilities.Logging;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.BattleLog.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.Battlefield.Helpers;
using ElroRia.RiftWorlds.RiftWorldsClient.Battlefield.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.Battlefield.Signals.Spawning;
using ElroRia.RiftWorlds.RiftWorldsClient.Battlefield.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.Hero.Balancing.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.Team.Enums;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.BattleLog.Enums;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Battlefield.Commands.Spawning
{
    /// <summary>
    /// Spawns hero in HeroSpawnService, adds hero to grid and dispatches signals.
    /// </summary>
    internal sealed class SpawnHeroCommand : Command<SpawnZoneVO, Teams, bool, long>
    {
        public override void Execute(SpawnZoneVO zone, Teams team, bool usedAutoPlace, long playerId)
        {
            var heroSpawnService = ServiceRegistry.Get<HeroSpawnService>();

            var heroId = zone.HeroId;
            var heroConfigurationVO = ServiceRegistry.Get<HeroConfigurationService>().GetPlayerHeroConfiguration(playerId, heroId);
            // find config from data
            if (heroConfigurationVO is null)
            { 
                // Nothing has changed yet when the configuration is missing, so returning here
                // leaves mana, spawn service and grid untouched.
                Log.Warning(LogCategory.Battle, Module.Battlefield, "Unable to find a matching hero config in SpawnHeroCommand! " + team + "," + heroId);
                return;
            }

            // remove old hero
            int heroIngameId = heroSpawnService.GetIngameIdFromHeroId(team, heroId);
            // GetIngameIdFromHeroId returns -1 when the team has no hero with this id. Otherwise
            // the existing hero's removal is requested before mana is checked, so placing the same
            // hero again replaces it instead of creating a second one.
            if (heroIngameId != -1)
            {
                SignalRegistry<int, Teams>.Get<RemoveHeroSignal>().Dispatch(heroIngameId, team);
            }

            // check mana
            var manaService = ServiceRegistry.Get<ManaService>();
            // check if hero is not already spawned later, to avoid multiple heroes from same type
            if (manaService.CanSpawnHero(team, heroConfigurationVO.Id) == false)
            {
                Log.Info(LogCategory.Battle, Module.Battlefield, "Unable to spawn hero! Insufficient mana!" + team + "," + heroId);
                return;
            }
            // Mana is spent only after CanSpawnHero passed for the same configuration id, and
            // before the hero is added.
            manaService.SpendMana(team, heroConfigurationVO.Id);

            // add hero
            int ingameId = ServiceRegistry.Get<HeroSpawnService>().AddWithHeroId(heroId, team, playerId);
            var bfGridService = ServiceRegistry.Get<BattleFieldGridService>();
            // AddHeroToGrid returns the cells the hero now occupies, and both signals below are
            // built from them.
            var filledCells = bfGridService.AddHeroToGrid(zone, ingameId, team);

            // fire signal
            var heroSpawnedSignal = SignalRegistry<InternalList<SpawnZoneVO>>.Get<HeroSpawnedSignal>();
            heroSpawnedSignal.Dispatch(new InternalList<SpawnZoneVO> { filledCells });

            var logHeroSpawnedSignal = SignalRegistry<long, Teams, Cell, bool>.Get<LogHeroSpawnedSignal>();
            // The log entry records the bottom-left occupied cell as the placement position,
            // together with whether auto placement was used.
            logHeroSpawnedSignal.Dispatch(heroId, team, filledCells.GetBottomLeftOccupiedCell(), usedAutoPlace);
        }
    }
}
