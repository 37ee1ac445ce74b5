/*
 * Starts loading team data during initialization. It first reports the LoadingTeamData state, then
 * looks up the signed-in player by account id and sends a GetTeamData request for all team ids of
 * that player. The server's answer is handled as a GetTeamDataResponse.
 */
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.Communication.Manage;
using Com.Elroria.Riftworlds.Protobuf;
using Com.Elroria.Riftworlds.Protobuf.Entities;
using ElroRia.RiftWorlds.RiftWorldsClient.Account.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.Initialization.Enums;
using ElroRia.RiftWorlds.RiftWorldsClient.Initialization.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.NetworkReliability.Enums;
using ElroRia.RiftWorlds.RiftWorldsClient.Network.MessageHandling.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.Player.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.Player.VOs;
using SilentOrbit.ProtocolBuffers;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Team.Commands.Server {
	class TeamDataRequestCommand : Command 
	{
		public override void Execute()
		{
			var updateInitializationStateSignal = SignalRegistry<InitializationStates>.Get<UpdateInitializationStateSignal>();
			// The state update is dispatched before the request is sent, so the loading state is
			// already showing while the blocking request is outstanding.
			updateInitializationStateSignal.Dispatch(InitializationStates.LoadingTeamData);

			var accountModel = ModelRegistry.Get<AccountModel>();
			var playerModel = ModelRegistry.Get<PlayerModel>();

			// The player record is looked up by the account's id, so the player and account data
			// must already be loaded when this command runs.
			var playerVo = playerModel.Players[accountModel.AccountVO.Id];
			var request = new GetTeamDataRequest()
			{
				TeamIds = playerVo.TeamIds.ToList()
			};

			var sendServerMessageSignal = SignalRegistry<GameCommands, IProtoBuf, NetworkRequestTypes>.Get<SendServerMessageSignal>();
			// The request is sent as Blocking, the same request type the team setup change uses.
			sendServerMessageSignal.Dispatch(GameCommands.GetTeamData, request, NetworkRequestTypes.Blocking);
		}
	}
}
