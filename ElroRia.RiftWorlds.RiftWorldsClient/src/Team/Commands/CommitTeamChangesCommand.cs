/*
 * Sends the team with staged changes to the server as a ChangeTeamSetupRequestSignal. When nothing
 * is staged it dispatches CommitTeamChangesSuccessSignal at once, so waiting callers get the same
 * success signal either way.
 */
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.GeneralUtilities.Logging;
using ElroRia.RiftWorlds.RiftWorldsClient.Team.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.Team.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.Team.Signals.Server;
using ElroRia.RiftWorlds.RiftWorldsClient.Team.VOs;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Team.Commands {
	class CommitTeamChangesCommand : Command 
	{
		public override void Execute()
		{
            var teamPendingChangesService = ServiceRegistry.Get<TeamPendingChangesService>();
			var modifiedTeamsVO = teamPendingChangesService.GetModifiedTeam();
			if (modifiedTeamsVO != null)
			{
				Log.Info(LogCategory.BUSINESS, 4, "Attempting to send team modifications: " + modifiedTeamsVO.ToString());
				// This branch does not signal success here; ChangeTeamSetupResponseCommand
				// dispatches it once the server answers.
				SignalRegistry<TeamVO>.Get<ChangeTeamSetupRequestSignal>().Dispatch(modifiedTeamsVO);
			}
			else
			{
				Log.Info(LogCategory.BUSINESS, 5, "No team changes to commit!");
				SignalRegistry.Get<CommitTeamChangesSuccessSignal>().Dispatch();
			}
		}
	}
}
