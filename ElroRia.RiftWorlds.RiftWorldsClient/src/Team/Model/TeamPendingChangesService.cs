using System.Collections.Generic;
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.GeneralUtilities;
using ElroRia.RiftWorlds.GeneralUtilities.Logging;
using ElroRia.RiftWorlds.RiftWorldsClient.Hero.Service;
using ElroRia.RiftWorlds.RiftWorldsClient.Hero.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.Player.Service;
using ElroRia.RiftWorlds.RiftWorldsClient.Team.Service;
using ElroRia.RiftWorlds.RiftWorldsClient.Team.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.Team.VOs;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Team.Model
{
    /// <summary>
    /// This is a service which will hold all local changes to the player teams.
    /// This service holds working copy of teams separated from the
    /// TeamModel. Any changess done inside this service will be kept local and will not be
    /// sent to the server. If you need to save your changes you need to request Signal
    /// to commit those changes.
    /// 
    /// Why having two models (TeamModel which is general model which holds every teams
    /// and this model which holds then in working copies)? 
    /// Problem is that TeamModel is being updated with every DeltaUpdate command 
    /// - every refresh, heal peak, boost XP over time finish, etc. And we need 
    /// to keep changes localy and wait for user to commit them. We do not want to find 
    /// and merge changes after TeamModel is updated by delta. But we 
    /// are using DeltaUpdate as the statement of truth which means that data in the TeamModel
    /// will always be the newest ones from the server. So we have to hold 
    /// local changes somewhere. That is why this service exists.
    /// 
    /// When the service is flushed all working copies are cleared and will be taken 
    /// again from the TeamModel on next access.
    /// </summary>
    public class TeamPendingChangesService : BaseService
    {
        /// <summary>
        /// IsTeamFull returns true once a team holds this many heroes, so AssignHero adds no more.
        /// </summary>
        public const int MaxHeroesInTeam = 9;
        
        /// <summary>
        /// Holds current teams being edited in set up scenes (like PreBattleTeamSetup).
        /// On first access of a team this service takes copy of it from the team model.
        /// </summary>
        public Dictionary<int, TeamVO> Teams { get; private set; }
        
        /// <summary>
        /// Holds information if any of Teams entry has been changed.
        /// </summary>
        private Dictionary<int, bool> ModifiedFlags;
        private readonly TeamService teamService;

        public TeamPendingChangesService()
        {
            this.teamService = ServiceRegistry.Get<TeamService>();
            Teams = new Dictionary<int, TeamVO>();
            ModifiedFlags = new Dictionary<int, bool>();
        }

        public bool IsTeamFull(int teamId)
        {
            // Reading a team here still creates its working copy, but it does not mark the team
            // modified.
            TeamVO team = GetOrAddTeam(teamId);
            return team.HeroIds.Count >= MaxHeroesInTeam;
        }

        /// <summary>
        /// Heroes are compared by ConfigId, so two distinct heroes of the same kind are rejected.
        /// An empty team always accepts.
        /// </summary>
        public bool CheckIfHeroCanBeAddedToTeam(int teamId, long heroId)
        {
            TeamVO team = GetOrAddTeam(teamId);
            
            HeroService heroService = ServiceRegistry.Get<HeroService>();
            // Both the candidate and the team members must resolve to current player heroes,
            // because their ConfigId is read with no null check.
            HeroVO checkHero = heroService.GetCurrentPlayerHero(heroId);
            for (int i = 0; i < team.HeroIds.Count; i++)
            {
                HeroVO heroVO = heroService.GetCurrentPlayerHero(team.HeroIds[i]);
                
                //Same configured heroes not allowed in the same team
                if (heroVO.ConfigId == checkHero.ConfigId)
                {
                    return false;
                }
            }
            
            return true;
        }

        public bool IsHeroInTeam(int teamId, long heroId)
        {
            TeamVO team = GetOrAddTeam(teamId);
            for (int i = 0; i < team.HeroIds.Count; i++)
            {
                if (team.HeroIds[i] == heroId)
                    return true;
            }

            return false;
        }

        public void AssignLeaderForTeam(int teamId, long heroId)
        {
            TeamVO team = GetOrAddTeam(teamId);
            team.LeaderId = heroId;
            // The leader is not required to be in HeroIds. Listeners are notified right after the
            // change.
            ModifiedFlags[teamId] = true;
            SignalRegistry<int, long>.Get<TeamLeaderAssignedSignal>().Dispatch(teamId, heroId);
        }
        
        /// <summary>
        /// Gets team from working team list (PendingChanges) or if not found gets a copy from 
        /// the team model and adds it to the working teams.
        /// </summary>
        /// <param name="teamId">Id of the team to get.</param>
        /// <returns>TeamModel for given team id.</returns>
        public TeamVO GetOrAddTeam(int teamId)
        {
            if (!Teams.TryGetValue(teamId, out TeamVO teamVO))
            {
                // If the id is unknown, the model falls back to the player's first team, so the
                // working copy may carry a different Id than the key it is stored under.
                TeamVO modelTeam = teamService.GetCurrentPlayerTeam(teamId);
                // Works on a clone so that edits never touch TeamModel, which delta updates
                // overwrite.
                teamVO = modelTeam.Clone();
                ModifiedFlags[teamId] = false;
                Teams.Add(teamId, teamVO);
            }
            
            return teamVO;
        }
        
        /// <summary>
        /// Gets first modified team from pending changes. We do not support multiple team modification. Only one team can be modified in one model.
        /// </summary>
        /// <returns>Modified team if exists. Null if not.</returns>
        public TeamVO GetModifiedTeam()
        {
            TeamVO modifiedTeam = null;
            using var enumerator = ModifiedFlags.GetEnumerator();
            while (enumerator.MoveNext())
            {
                // Returns the first flagged team in enumeration order; any further flagged team is
                // only logged and left uncommitted.
                if (enumerator.Current.Value)
                {
                    if (modifiedTeam == null)
                    {
                        modifiedTeam = Teams[enumerator.Current.Key];
                    }
                    else
                    {
                        Log.Warning(LogCategory.Teams, $"Somehow more than one team has pending modification. We currently do not support this.");
                    }
                }
            }

            return modifiedTeam;
        }
        
        /// <summary>
        /// Assigns hero to pending team.
        /// </summary>
        /// <param name="teamId">Id of team to assign hero.</param>
        /// <param name="heroId">Id of hero to assign.</param>
        internal void AssignHero(int teamId, long heroId)
        {
            // When the team is full the call does nothing and no error is raised. Uniqueness of
            // hero kind is left to the caller.
            if (!IsTeamFull(teamId))
            {
                TeamVO team = GetOrAddTeam(teamId);
                team.HeroIds.Add(heroId);
                ModifiedFlags[teamId] = true;
            }
        }

        /// <summary>
        /// Removes hero from pending team.
        /// </summary>
        /// <param name="teamId">Id of team from which we want to remove hero.</param>
        /// <param name="heroId">Id of hero to remove.</param>
        internal void RemoveHero(int teamId, long heroId)
        {
            TeamVO team = GetOrAddTeam(teamId);
            // Marks the team modified even when the hero was not in it.
            team.HeroIds.Remove(heroId);
            ModifiedFlags[teamId] = true;
        }

        internal void Flush()
        {
            // Drops every working copy, so the next access clones fresh data from TeamModel.
            Teams.Clear();
            ModifiedFlags.Clear();
        }
    }
}
