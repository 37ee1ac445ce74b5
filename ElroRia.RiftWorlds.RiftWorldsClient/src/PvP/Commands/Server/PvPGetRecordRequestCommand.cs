/*
 * Asks the server for one player's PvP record on a given leaderboard. The leaderboard type and
 * player id go into a GetPvPRecordRequest, which is sent as a blocking GetPvPRecord message.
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
    /// <summary>
    /// The parameters are leaderboard type first, then player id, which is the same order
    /// PvPGetRecordSignal declares.
    /// </summary>
    class PvPGetRecordRequestCommand : Command<PvPLeaderBoardType, long>
    {
        public override void Execute(PvPLeaderBoardType leaderBoardType, long playerId)
        {
            var request = new GetPvPRecordRequest
            {
                PlayerId = playerId,
                LeaderBoardType = leaderBoardType
            };
            SendServerMessageSignal sendSignal = SignalRegistry<GameCommands, IProtoBuf, NetworkRequestTypes>.Get<SendServerMessageSignal>();
            sendSignal.Dispatch(GameCommands.GetPvPRecord, request, NetworkRequestTypes.Blocking);
        }
    }
}
