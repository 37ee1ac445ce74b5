/*
 * Stores teams per player as a two-level lookup, player id then team id, where Add inserts or
 * replaces and Get falls back to another of the player's teams.
 */
using System.Collections.Generic;
using ElroRia.RiftWorlds.Communication.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.Team.VOs;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Team.Model
{
	public class TeamModel : BaseModel
	{
		public Dictionary<long, Dictionary<int, TeamVO>> Teams { get; internal set; }
		
		public TeamModel()
		{
			Teams = new Dictionary<long, Dictionary<int, TeamVO>>();
		}

		/// <summary>
		/// Assigns fresh dictionaries, so code still holding the old Teams reference keeps the old
		/// data.
		/// </summary>
		internal override void Reset()
		{
			Teams = new Dictionary<long, Dictionary<int, TeamVO>>();
		}
		
		/// <summary>
		/// Replaces a team the player already has under this id.
		/// </summary>
		internal void Add(TeamVO team)
		{
			if (Teams.TryGetValue(team.PlayerId, out Dictionary<int, TeamVO> playerTeams))
			{
				playerTeams[team.Id] = team;
			}
			else
			{
				playerTeams = new Dictionary<int, TeamVO>();
				playerTeams.Add(team.Id, team);
				Teams.Add(team.PlayerId, playerTeams);
			}
		}
		
		internal TeamVO Get(long playerId, int teamId)
		{
			if (Teams.TryGetValue(playerId, out Dictionary<int, TeamVO> playerTeams))
			{
				TeamVO teamVO = null;
				
				// An unknown team id returns whichever team the player's dictionary enumerates
				// first rather than null.
				if (!playerTeams.TryGetValue(teamId, out teamVO))
				{
					using var enumerator = playerTeams.Values.GetEnumerator();
					enumerator.MoveNext();
					teamVO = enumerator.Current;
				}

				return teamVO;
			}
			else
			{
				return null;
			}
		}
	}
}
