/*
 * Requests one leaderboard from the server. It sends a blocking GetPvPLeaderBoard message that
 * carries only the leaderboard type.
 */
using Com.Elroria.Riftworlds.Protobuf;
using Com.Elroria.Riftworlds.Protobuf.Battle;
using Com.Elroria.Riftworlds.Protobuf.Data.PvpBattle;
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.RiftWorldsClient.Network.MessageHandling.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.NetworkReliability.Enums;
using SilentOrbit.ProtocolBuffers;

namespace ElroRia.RiftWorlds.RiftWorldsClient.PvP.Commands.Server
{
    class PvPLeaderboardDataRequestCommand : Command<PvPLeaderBoardType>
    {
        public override void Execute(PvPLeaderBoardType leaderBoardType)
		{
			GetPvPLeaderBoardRequest request = new GetPvPLeaderBoardRequest
			{
				LeaderBoardType = leaderBoardType
			};
            SendServerMessageSignal sendSignal = SignalRegistry<GameCommands, IProtoBuf, NetworkRequestTypes>.Get<SendServerMessageSignal>();
            sendSignal.Dispatch(GameCommands.GetPvPLeaderBoard, request, NetworkRequestTypes.Blocking);
        }
    }
}
