/*
 * Handles the server's ChangeTeamSetupResponse. It flushes the staged team changes and then
 * dispatches CommitTeamChangesSuccessSignal, the same signal the commit command sends when nothing
 * was staged.
 */
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Manage;
using Com.Elroria.Riftworlds.Protobuf.Entities.Player;
using ElroRia.RiftWorlds.RiftWorldsClient.Network.Commands;
using ElroRia.RiftWorlds.RiftWorldsClient.Team.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.Team.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Team.Commands.Server {
	class ChangeTeamSetupResponseCommand : AGameServerMessageCommand<ChangeTeamSetupResponse>
	{
		public override void HandleResponse()
		{
            var teamPendingChangesService = ServiceRegistry.Get<TeamPendingChangesService>();
			// Flush runs before the success dispatch, so listeners see the service as it is after
			// the flush.
			teamPendingChangesService.Flush();
			SignalRegistry.Get<CommitTeamChangesSuccessSignal>().Dispatch();
		}
	}
}
