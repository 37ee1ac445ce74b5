/*
 * Handles the server's GetTeamDataResponse. It flushes any staged team changes, adds a new TeamVO
 * to TeamModel for each team in the message, and then dispatches TeamDataReceivedSignal.
 */
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Manage;
using Com.Elroria.Riftworlds.Protobuf.Entities;
using ElroRia.RiftWorlds.RiftWorldsClient.Network.Commands;
using ElroRia.RiftWorlds.RiftWorldsClient.Team.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.Team.Signals.Server;
using ElroRia.RiftWorlds.RiftWorldsClient.Team.VOs;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Team.Commands.Server {
	class TeamDataResponseCommand : AGameServerMessageCommand<GetTeamDataResponse>
	{
		public override void HandleResponse()
		{
            var teamPendingChangesService = ServiceRegistry.Get<TeamPendingChangesService>();
			// Staged changes are flushed before the model is refilled, so edits staged before this
			// response are not kept alongside the fresh server data.
			teamPendingChangesService.Flush();
			var teamModel = ModelRegistry.Get<TeamModel>();
			// When the message holds no team list, nothing is added, but TeamDataReceivedSignal is
			// still dispatched below.
			if(MessageObject.Teams != null)
			{
				for(int i = 0; i < MessageObject.Teams.Count; i++) 
				{
					var teamVo = TeamVO.CreateWithProto(MessageObject.Teams[i]);
					// A team the model already holds is replaced, not updated in place as on
					// the delta update path.
					teamModel.Add(teamVo);
				}
			}
			SignalRegistry.Get<TeamDataReceivedSignal>().Dispatch();
		}
	}
}
