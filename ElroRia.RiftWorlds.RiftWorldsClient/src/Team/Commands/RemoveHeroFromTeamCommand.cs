/*
 * Removes a hero from a team's staged changes. If that hero was the leader, it picks the first
 * hero of a strength sort of the remaining members as the new leader, or sets -1 when the team is
 * left empty.
 */
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.Communication.Helpers;
using ElroRia.RiftWorlds.RiftWorldsClient.Hero.Enums;
using ElroRia.RiftWorlds.RiftWorldsClient.Hero.Service;
using ElroRia.RiftWorlds.RiftWorldsClient.Hero.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.Team.Model;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Team.Commands {
	class RemoveHeroFromTeamCommand : Command<int, long> 
	{
		public override void Execute(int teamId, long heroId)
		{
            var teamPendingChangesService = ServiceRegistry.Get<TeamPendingChangesService>();
			teamPendingChangesService.RemoveHero(teamId, heroId);
			// The team is read after the removal, so HeroIds no longer holds the removed hero and
			// the count check below sees only the remaining members.
			var teamVO = teamPendingChangesService.GetOrAddTeam(teamId);
			if (teamVO.LeaderId == heroId) 
			{
				if(teamVO.HeroIds.Count > 0)
				{
					var teamHeroes = ServiceRegistry.Get<HeroService>().GetCurrentPlayerHeroes(teamVO.HeroIds);
					var sortedHero = ServiceRegistry.Get<HeroSortService>().SortHeroes(SortModes.Strength, teamHeroes, true);
					teamPendingChangesService.AssignLeaderForTeam(teamId, sortedHero[0].Id);
				}
				else
				{
					// -1 stands for "no leader" on a team with no heroes left.
					teamPendingChangesService.AssignLeaderForTeam(teamId, -1);
				}
			}
		}
	}
}
