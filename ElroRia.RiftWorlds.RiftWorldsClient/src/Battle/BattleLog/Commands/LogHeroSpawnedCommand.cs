/*
 * Creates a battle-log entry for a hero when it is placed, stores it in its team's log and then
 * signals whether the placement was automatic or manual. The hero's base health comes from the
 * spawn service, which resolves the hero by team and id.
 */
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.BattleLog.Models;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.BattleLog.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.BattleLog.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.Team.Enums;
using ElroRia.RiftWorlds.RiftWorldsClient.Battlefield.Helpers;
using ElroRia.RiftWorlds.RiftWorldsClient.Battlefield.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Model.Interfaces;
using Com.Elroria.Riftworlds.Protobuf.Data.Gamedata;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Battle.BattleLog.Commands
{
    /// <summary>
    /// The generic arguments set the parameter order of Execute: hero id, team, cell, auto-place
    /// flag.
    /// </summary>
    class LogHeroSpawnedCommand : Command<long, Teams, Cell, bool>
    {
        /// <summary>
        /// Records the remaining mana, the position and full health at the moment of placement.
        /// HpLeft starts equal to HpTotal and is overwritten later by LogBattleResultCommand.
        /// </summary>
        public override void Execute(long heroId, Teams team, Cell position, bool usedAutoPlace)
        {
            var manaService = ServiceRegistry.Get<ManaService>();
            var heroLog = new BattleHeroLogVO(heroId);
            heroLog.ManaRemained = manaService.GetRemainingMana(team);
            heroLog.PosX = position.X;
            heroLog.PosY = position.Y;

            // GetHero is keyed by the in-game id, so the hero id is first mapped to it for the
            // given team.
            var ingameId = ServiceRegistry.Get<HeroSpawnService>().GetIngameIdFromHeroId(team, heroId);
            var hero = ServiceRegistry.Get<HeroSpawnService>().GetHero<IBalanceEntity>(ingameId);
            heroLog.HpTotal = heroLog.HpLeft = hero.BaseHealth;
            
            var battleLogModel = ModelRegistry.Get<BattleLogModel>();
            battleLogModel.GetTeamLog(team).AddOrUpdateHeroLog(heroLog);

            // Sent only after the entry is stored; true maps to Auto and false to Manual.
            SignalRegistry<AutoPlaceTypes>.Get<LogAutoPlaceTypeSignal>().Dispatch(usedAutoPlace ? AutoPlaceTypes.Auto : AutoPlaceTypes.Manual);
        }
    }
}
