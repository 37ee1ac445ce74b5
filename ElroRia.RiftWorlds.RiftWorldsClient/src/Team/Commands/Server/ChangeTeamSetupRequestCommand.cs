/*
 * Converts a TeamVO into a ChangeTeamSetupRequest that holds the team id, leader id and hero ids.
 * It then sends the request to the server through SendServerMessageSignal as the ChangeTeamSetup
 * command.
 */
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.Communication.Manage;
using Com.Elroria.Riftworlds.Protobuf;
using Com.Elroria.Riftworlds.Protobuf.Entities.Player;
using ElroRia.RiftWorlds.RiftWorldsClient.NetworkReliability.Enums;
using ElroRia.RiftWorlds.RiftWorldsClient.Network.MessageHandling.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.Team.VOs;
using SilentOrbit.ProtocolBuffers;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Team.Commands.Server 
{
	class ChangeTeamSetupRequestCommand : Command<TeamVO>
	{
		public override void Execute(TeamVO team)
		{
			var request = new ChangeTeamSetupRequest() 
			{
				TeamId =team.Id,
				LeaderId = team.LeaderId,
				HeroId = team.HeroIds.ToList()
			};
			var changeTeamSetupRequestSignal = SignalRegistry<GameCommands, IProtoBuf, NetworkRequestTypes>.Get<SendServerMessageSignal>();
			// The request is sent as Blocking, the same request type the team data request uses.
			changeTeamSetupRequestSignal.Dispatch(GameCommands.ChangeTeamSetup, request, NetworkRequestTypes.Blocking);
		}
	}
}
