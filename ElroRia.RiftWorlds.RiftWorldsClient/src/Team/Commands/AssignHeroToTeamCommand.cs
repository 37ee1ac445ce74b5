/*
 * Stages a hero on a team in TeamPendingChangesService, where it stays pending until
 * CommitTeamChangesCommand sends the modified team.
 */
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.RiftWorldsClient.Team.Model;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Team.Commands {
	internal class AssignHeroToTeamCommand : Command<int, long> 
	{
		public override void Execute(int teamId, long heroId) 
		{
			var teamPendingChangesService = ServiceRegistry.Get<TeamPendingChangesService>();
			teamPendingChangesService.AssignHero(teamId, heroId); 
		}
	}
}
