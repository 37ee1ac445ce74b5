using System.Collections.Generic;
using Com.Elroria.Riftworlds.Protobuf.Data.Gamedata;
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Helpers;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.GeneralUtilities.Logging;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.Player.Service;
using ElroRia.RiftWorlds.RiftWorldsClient.Player.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.Team.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.Team.VOs;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Team.Service
{
    /// <summary>
    /// Read access to the current player's teams in TeamModel.
    /// </summary>
    public class TeamService : BaseService
    {
        /// <summary>
        /// Gets current player teams.
        /// </summary>
        /// <returns>All current player teams.</returns>
        public InternalList<TeamVO> GetCurrentPlayerTeams()
        {
            // Always returns a list, which is empty and logged when the player or the player's
            // teams are missing.
            InternalList<TeamVO> result = new InternalList<TeamVO>();
            PlayerVO player = ServiceRegistry.Get<PlayerService>().GetCurrentPlayer();
            if (player != null)
            {
                if (ModelRegistry.Get<TeamModel>().Teams.TryGetValue(player.Id, out Dictionary<int, VOs.TeamVO> teams))
                {
                    using var enumerator = teams.Values.GetEnumerator();
                    while (enumerator.MoveNext())
                    {
                        result.Add(enumerator.Current);
                    }
                }
                else
                {
                    Log.Warning(LogCategory.Model, "Cannot get teams info for current player!");
                }
            }
            else
            {
                Log.Warning(LogCategory.Model, "Current player information is missing from PlayerModel! Cannot get teams!");
            }
            return result;
        }
        
        /// <summary>
        /// Returns current player teams of given type.
        /// </summary>
        /// <param name="teamType">Team typpe to retrieve.</param>
        /// <returns>All teams of given team type that exist for current player.</returns>
        public InternalList<TeamVO> GetCurrentPlayerTeamsOfType(TeamTypes teamType)
        {
            InternalList<TeamVO> result = new InternalList<TeamVO>();
            InternalList<TeamVO> allTeams = GetCurrentPlayerTeams();
            for (int i = 0; i < allTeams.Count; i++)
            {
                TeamVO team = allTeams[i];
                if (team.TeamType == teamType)
                {
                    result.Add(team);
                }
            }
            return result;
        }
        
        /// <summary>
        /// Returns current player team selected for battle.
        /// </summary>
        /// <returns>Team selected for battle (PvE).</returns>
        public VOs.TeamVO GetCurrentActiveTeam()
        {
            int teamId = ModelRegistry.Get<BattleModel>().PlayerTeamId;
            // Uses the same fallback as GetCurrentPlayerTeam, so a missing battle team id yields
            // the first team.
            return GetCurrentPlayerTeam(teamId);
        }
        
        /// <summary>
        /// Gets current player team by given id.
        /// </summary>
        /// <param name="teamId">Id of the team to get.</param>
        /// <returns>Team if exists, if not returns first team of the player.</returns>
        public VOs.TeamVO GetCurrentPlayerTeam(int teamId)
        {
            // Assumes a current player exists; unlike GetCurrentPlayerTeams there is no null check
            // here.
            long currentPlayerId = ServiceRegistry.Get<PlayerService>().GetCurrentPlayer().Id;
            TeamModel teamModel = ModelRegistry.Get<TeamModel>();
            return teamModel.Get(currentPlayerId, teamId);
        }

        /// <summary>
        /// Gets current player PvP team.
        /// </summary>
        /// <returns>PvP team.</returns>
        public VOs.TeamVO GetCurrentPlayerPvPTeam()
        {
            InternalList<TeamVO> pvpTeams = GetCurrentPlayerTeamsOfType(TeamTypes.PvP);

            //for now we only have one pvp team
            if (pvpTeams.Count > 0)
            {
                return pvpTeams[0];
            }

            // With no PvP team a fresh empty TeamVO comes back, never null, and it is not added to
            // the model.
            return new VOs.TeamVO();
        }

        /// <summary>
        /// Gets team from given player and team id.
        /// </summary>
        /// <param name="playerId">Id of player whose team we want to get.</param>
        /// <param name="teamId">Id of team to get.</param>
        /// <returns>Team if exists, if not a new empty team.</returns>
        public VOs.TeamVO GetPlayerTeam(long playerId, int teamId)
        {
            // A player with no teams gets a new empty team too, as a missing team id does.
            Dictionary<int, VOs.TeamVO> playerTeams = null;
            ModelRegistry.Get<TeamModel>().Teams.TryGetValue(playerId, out playerTeams);
            
            VOs.TeamVO teamVO = null;
            if (playerTeams != null && playerTeams.TryGetValue(teamId, out teamVO))
            {
                return teamVO;
            }

            return new VOs.TeamVO();
        }

        /// <summary>
        /// Gets team id which has a hero assigned to it.
        /// </summary>
        public int GetNonEmptyTeamId()
        {
            // first we check if the selected battle team has a hero assigned
            // if we fail to find a used team then we anyway assign the "selected" team
            int battleTeamId = ModelRegistry.Get<BattleModel>().PlayerTeamId;
            // Team id 0 is treated as no battle team selected.
            if (battleTeamId != 0)
            {
                VOs.TeamVO battleTeamVO = ServiceRegistry.Get<TeamService>().GetCurrentPlayerTeam(battleTeamId);
                if (battleTeamVO.HeroIds.Count > 0)
                {
                    return battleTeamId;
                }
            }

            InternalList<TeamVO> playerTeams = ServiceRegistry.Get<TeamService>().GetCurrentPlayerTeams();
            for (int i = 0; i < playerTeams.Count; i++)
            {
                TeamVO teamVO = playerTeams[i];
                if (teamVO.HeroIds.Count > 0)
                {
                    return teamVO.Id;
                }
            }

            //if no hero is found in any team log a warning but anyway return first team
            Log.Warning(LogCategory.Battle, "No heroes in teams");
            // When the player has no teams the selected battle team id is returned instead.
            return playerTeams.Count > 0 ? playerTeams[0].Id : battleTeamId;
        }
        
        public bool IsCurrentPlayerHeroInTeam(long heroId, int teamId)
        {
            VOs.TeamVO teamVO = GetCurrentPlayerTeam(teamId);
            InternalList<long> heroIds = teamVO.HeroIds;
            return heroIds.Contains(heroId);
        }
    }
}
