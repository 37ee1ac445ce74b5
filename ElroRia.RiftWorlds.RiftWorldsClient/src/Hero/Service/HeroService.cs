/*
 * Reads the hero collections held in the shared HeroModel, which maps each player id to a
 * dictionary of that player's heroes keyed by hero id. Methods that read heroes from the model do
 * so through GetPlayerHeroes. For an unknown player, GetPlayerHeroes inserts and stores an empty
 * dictionary, so even plain reads can grow the model. The current player is the account id from
 * AccountModel. Team-related lookups fetch teams from TeamService and then resolve those teams'
 * hero ids here.
 */
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Helpers;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.GeneralUtilities.Logging;
using ElroRia.RiftWorlds.RiftWorldsClient.Account.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.Hero.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.Hero.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.Team.Service;
using ElroRia.RiftWorlds.RiftWorldsClient.Team.VOs;
using System.Collections.Generic;
using System.Linq;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Hero.Service
{
    public class HeroService : BaseService
    {
        /// <summary>
        /// Counts the keys of the current player's hero dictionary; for a player with no entry this
        /// is 0, and an empty dictionary is left stored in the model.
        /// </summary>
        public int GetCurrentPlayerHeroCollectionCount()
        {
            var playerId = CurrentPlayerId();
            var heroes = GetPlayerHeroes(playerId);
            return heroes.Keys.Count;
        }

        /// <summary>
        /// Copies the dictionary values into a new list, so callers such as the sort service, which
        /// sorts in place, can reorder it without touching the model; the order follows dictionary
        /// enumeration.
        /// </summary>
        public InternalList<HeroVO> GetCurrentPlayerHeroCollection()
        {
            var playerId = CurrentPlayerId();
            var heroes = GetPlayerHeroes(playerId);
            var res = new InternalList<HeroVO>();

            if (heroes != null)
            {
                foreach (var heroEntry in heroes)
                {
                    res.Add(heroEntry.Value);
                }
            }

            return res;
        }

        /// <summary>
        /// Like GetCurrentPlayerHeroCollection, but drops heroes whose id is in excludedList; the
        /// ids go into a HashSet first so each check is a set lookup rather than a list scan, and
        /// duplicate or unowned ids have no effect. excludedList must not be null.
        /// </summary>
        public InternalList<HeroVO> GetCurrentPlayerHeroCollectionExcluding(IList<long> excludedList)
        {
            var playerId = CurrentPlayerId();
            var heroes = GetPlayerHeroes(playerId);
            var excludeddLookup = new HashSet<long>();

            for (var i = 0; i < excludedList.Count; i++)
            {
                excludeddLookup.Add(excludedList[i]);
            }

            var res = new InternalList<HeroVO>();

            if (heroes != null)
            {
                foreach (var heroEntry in heroes)
                {
                    if (!excludeddLookup.Contains(heroEntry.Key))
                    {
                        res.Add(heroEntry.Value);    
                    }
                }
            }

            return res;
        }

        public HeroVO GetCurrentPlayerHero(long heroId)
        {
            var playerId = CurrentPlayerId();
            return GetPlayerHero(playerId, heroId);
        }

        /// <summary>
        /// Returns the hero, or null after logging a warning with both ids when the hero id is not
        /// in the player's dictionary.
        /// </summary>
        public HeroVO GetPlayerHero(long playerId, long heroId)
        {
            var heroes = GetPlayerHeroes(playerId);

            if (heroes != null)
            {
                HeroVO res;
                if (heroes.TryGetValue(heroId, out res))
                {
                    return res;   
                }

                Log.Warning(LogCategory.API, 2, "Unable to find hero with id " + heroId + " belonging to player " + playerId);
                return null;
            }

            Log.Warning(LogCategory.API, 2, "Player with id " + playerId + " has no heroes!");
            return null;
        }

        /// <summary>
        /// Returns null for a null team or a team with no heroes; otherwise resolves LeaderId in
        /// the current player's collection, so a leader id not found there, such as -1, also yields
        /// null with a warning.
        /// </summary>
        public HeroVO GetCurrentPlayerTeamLeaderHero(TeamVO team)
        {
            if (team == null)
            {
                return null;
            }
            var hero = team.HeroIds.Count > 0 ? ServiceRegistry.Get<HeroService>().GetCurrentPlayerHero(team.LeaderId) : null;
            return hero;
        }

        /// <summary>
        /// A playerId of -1 stands for the current player. The team is read from the current
        /// player's teams, while its hero ids are resolved in playerId's collection; a missing team
        /// logs a warning and returns null rather than an empty list.
        /// </summary>
        public InternalList<HeroVO> GetPlayerTeamHeroes(int teamId, long playerId = -1)
        {
            if (playerId == -1)
            {
                playerId = CurrentPlayerId();
            }

            var team = ServiceRegistry.Get<TeamService>().GetCurrentPlayerTeam(teamId);
            if (team != null)
            {
                var heroIds = team.HeroIds;
                var heroes = GetHeroes(playerId, heroIds);
                return heroes;
            }
            Log.Warning(LogCategory.Network, 1, "Unable to retrieve current player team!");
            return null;
        }

        /// <summary>
        /// Never returns null, and returns the model's own dictionary rather than a copy, so
        /// changes to it are seen by every later caller.
        /// </summary>
        public Dictionary<long, HeroVO> GetPlayerHeroes(long playerId)
        {
            var model = ModelRegistry.Get<HeroModel>();
            var allHeroes = model.Heroes;
            Dictionary<long, HeroVO> curHeroes = null;

            if (!allHeroes.TryGetValue(playerId, out curHeroes))
            {
                curHeroes = new Dictionary<long, HeroVO>();
                allHeroes.Add(playerId, curHeroes);
            }
            return curHeroes;
        }

        public InternalList<HeroVO> GetCurrentPlayerHeroes(InternalList<long> heroIds)
        {
            return GetHeroes(ModelRegistry.Get<AccountModel>().AccountVO.Id, heroIds);
        }

        /// <summary>
        /// Keeps the order of heroIds and skips ids the player doesn't own; e.g. ids [7, 3, 9] with
        /// only 3 and 7 owned give [hero 7, hero 3]. Duplicate ids give duplicate entries.
        /// </summary>
        public InternalList<HeroVO> GetHeroes(long playerId, InternalList<long> heroIds)
        {
            var heroes = GetPlayerHeroes(playerId);

            var result = new InternalList<HeroVO>();
            for (var i = 0; i < heroIds.Count; i++)
            {
                HeroVO curHero = null;
                if (heroes.TryGetValue(heroIds[i], out curHero))
                {
                    result.Add(curHero);
                }
            }

            return result;
        }

        /// <summary>
        /// Unlike GetCurrentPlayerTeamLeaderHero, treats LeaderId -1 as no leader and logs instead
        /// of looking it up; the team returned by TeamService must not be null.
        /// </summary>
        public HeroVO GetPlayerTeamLeader(long playerId, int teamId)
        {
            var teamService = ServiceRegistry.Get<TeamService>();
            var team = teamService.GetPlayerTeam(playerId, teamId);
            if (team.LeaderId != -1)
            {
                return GetPlayerHero(playerId, team.LeaderId);
            }
            Log.Warning(LogCategory.API, 2, "Player " + playerId + " has no leader set!");
            return null;
        }

        /// <summary>
        /// Takes the first hero of the copied collection, first in dictionary enumeration order, or
        /// null when the player owns none.
        /// </summary>
        public HeroVO GetFirstAvailableHero()
        {
            var heroes = GetCurrentPlayerHeroCollection();
            if (heroes.Count > 0)
            {
                return heroes[0];
            }
            return null;
        }

        /// <summary>
        /// Prefers the active team's leader and falls back to GetFirstAvailableHero, so it returns
        /// null only when the player owns no heroes.
        /// </summary>
        public HeroVO GetAvailableLeaderOfActiveTeam()
        {
            var team = ServiceRegistry.Get<TeamService>().GetCurrentActiveTeam();
            var leader = GetCurrentPlayerTeamLeaderHero(team);

            if (leader == null)
            {
                leader = GetFirstAvailableHero();
            }
            return leader;
        }

        /// <summary>
        /// Counts by enumerating once, so it works on any sequence, including lazy ones with no
        /// Count.
        /// </summary>
        public int GetNumberOfHeroes(IEnumerable<HeroVO> heroes)
        {
            var count = 0;
            foreach (var v in heroes)
            {
                count++;
            }
            return count;
        }

        /// <summary>
        /// Scans the current player's teams in order and returns the id of the first one whose
        /// HeroIds contain heroId, or -1 when no team holds it.
        /// </summary>
        public int GetHeroTeamId(long heroId)
        {
            var teams = ServiceRegistry.Get<TeamService>().GetCurrentPlayerTeams();

            for (var j = 0; j < teams.Count; j++)
            {
                var team = teams[j];
                for (var k = 0; k < team.HeroIds.Count; k++)
                {
                    if (team.HeroIds[k] == heroId)
                    {
                        return team.Id;
                    }
                }
            }
            return -1;
        }

        /// <summary>
        /// The current player is identified by the logged-in account's id.
        /// </summary>
        private long CurrentPlayerId()
        {
            var accountModel = ModelRegistry.Get<AccountModel>();
            return accountModel.AccountVO.Id;
        }
    }
}
