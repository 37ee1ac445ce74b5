/*
 * Answers battle-state questions for the two teams by querying the hero spawn service on each
 * call, so results follow the heroes spawned at that moment. It decides whether a battle can start
 * and whether a team is wiped out. It also finds which of the player's team heroes are not yet on
 * the battlefield and gives a team's total and current health. Its only stored state is the winner
 * of the last battle.
 */
using System.Collections.Generic;
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Helpers;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.GeneralUtilities.Logging;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Helper;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Model.Interfaces;
using ElroRia.RiftWorlds.RiftWorldsClient.Battlefield.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.Hero.Service;
using ElroRia.RiftWorlds.RiftWorldsClient.Hero.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.Team.Enums;

namespace ElroRia.RiftWorlds.RiftWorldsClient
{
    public class BattleService : BaseService
    {
        /// <summary>
        /// Winner of the last battle; anyone can read it, but only code in this assembly can set
        /// it.
        /// </summary>
        public Teams WonLastBattle
        {
            get;
            internal set;
        }

        public bool CanStartBattle
        {
            get
            {
                // Both sides need at least one spawned hero, so an empty side on either team
                // blocks the start.
                return ServiceRegistry.Get<HeroSpawnService>().GetSpawnedHeroesCount(Teams.Team1) > 0
                       && ServiceRegistry.Get<HeroSpawnService>().GetSpawnedHeroesCount(Teams.Team2) > 0;
            }
        }


        /// <summary>
        /// Returns false at the first spawned hero with health above zero; a team with no spawned
        /// heroes counts as all dead.
        /// </summary>
        public bool AreAllHeroesDead(Teams team)
        {
            var heroes = ServiceRegistry.Get<HeroSpawnService>().GetSpawnedHeroes<ITarget>(team);
            for (int i = 0; i < heroes.Count; i++)
            {
                if (heroes[i].Health > 0)
                {
                    return false;
                }
            }

            return true;
        }

        public List<long> GetAvailableHeroIds()
        {
            var currentTeamId = ModelRegistry.Get<BattleModel>().PlayerTeamId;
            return GetAvailableHeroIds(currentTeamId, Teams.Team1);
        }

        /// <summary>
        /// Lists the ids in the team that are not already spawned for the given side. For example,
        /// a team of heroes 1, 2 and 3 with hero 2 on the battlefield yields 1 and 3. If either
        /// lookup returns null, a warning is logged and an empty list is returned.
        /// </summary>
        internal List<long> GetAvailableHeroIds(int teamId, Teams team, long playerId = -1L)
        {
            var playerTeamHeroes = ServiceRegistry.Get<HeroService>().GetPlayerTeamHeroes(teamId, playerId);
            var heroesOnBattlefield = ServiceRegistry.Get<HeroSpawnService>().GetSpawnedHeroes<HeroAdapter>(team);
            var availableHeroes = new List<long>();

            if (playerTeamHeroes == null || heroesOnBattlefield == null)
            {
                ElroRia.RiftWorlds.GeneralUtilities.Logging.Log.Warning(LogCategory.Battle, 5, "Unable to get teamHeroes / spawned Heroes!");
                return availableHeroes;
            }

            var alidestheroIds = new InternalList<long>();
            for (int i = 0; i < heroesOnBattlefield.Count; i++)
            {
                alidestheroIds.Add(heroesOnBattlefield[i].HeroId);
            }

            for (int i = 0; i < playerTeamHeroes.Count; i++)
            {
                if (!alidestheroIds.Contains(playerTeamHeroes[i].Id))
                {
                    availableHeroes.Add(playerTeamHeroes[i].Id);
                }
            }

            return availableHeroes;
        }

        public int GetTotalTeamHp(Teams team)
        {
            var heroes = ServiceRegistry.Get<HeroSpawnService>().GetSpawnedHeroes<IHeroHealthBarData>(team);

            int totalHp = 0;
            for (int i = 0; i < heroes.Count; i++)
            {
                totalHp += heroes[i].BaseHealth;
            }

            return totalHp;
        }

        /// <summary>
        /// Sums the health of living heroes as floats and rounds up once at the end, so two heroes
        /// at 0.2 each give 1, not 2.
        /// </summary>
        public int GetCurrentTeamHp(Teams team)
        {
            var heroes = ServiceRegistry.Get<HeroSpawnService>().GetSpawnedHeroes<IDamagable>(team);

            float currenthp = 0;
            for (int i = 0; i < heroes.Count; i++)
            {
                var d = heroes[i];
                if (d.IsAlive)
                {
                    currenthp += heroes[i].Health;
                }
            }

            return (int) System.Math.Ceiling(currenthp);
        }
    }
}
