/*
 * Applies a GetPvPLeaderBoardResponse to the leaderboard model that PvPLeaderboardService returns
 * for the response's type. It then marks that model current and announces the load with
 * PvPLeaderboardDataLoadedSignal.
 */
using Com.Elroria.Riftworlds.Protobuf.Battle;
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.RiftWorldsClient.Network.Commands;
using ElroRia.RiftWorlds.RiftWorldsClient.PvP.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.PvP.Service;
using ElroRia.RiftWorlds.RiftWorldsClient.PvP.Signals.Server;
using Com.Elroria.Riftworlds.Protobuf.Data.PvpBattle;

namespace ElroRia.RiftWorlds.RiftWorldsClient.PvP.Commands.Server
{
    class PvPLeaderboardDataResponseCommand : AGameServerMessageCommand<GetPvPLeaderBoardResponse>
    {
        public override void HandleResponse()
        {
			// LeaderBoardType is read through .Value, so the response must carry it.
			ALeaderboardModel leaderBoardModel = ServiceRegistry.Get<PvPLeaderboardService>().GetLeaderboardModel(MessageObject.LeaderBoardType.Value);
			// If the service has no model for this type, nothing is updated and no signal is sent.
			if (leaderBoardModel != null)
			{
				// Each field is applied only when present, so a response that omits a field leaves
				// the model's earlier value in place.
				if ( MessageObject.CanCollectReward != null)
				{
					leaderBoardModel.CanCollectReward = MessageObject.CanCollectReward.Value;
				}
				if (MessageObject.MyRecord != null)
				{
					leaderBoardModel.UpdateCurrentPlayerRecord(MessageObject.MyRecord);
				}
				if (MessageObject.Ranks != null)
				{
					leaderBoardModel.UpdateRanks(MessageObject.Ranks);
				}
				if (MessageObject.MyRanks != null)
				{
					leaderBoardModel.UpdateCurrentPlayerRank(MessageObject.MyRanks);
				}
				// The model is marked current only after all present fields are written, and the
				// signal goes out last, so listeners read the updated model.
				leaderBoardModel.IsOutdated = false;
	            PvPLeaderboardDataLoadedSignal leaderBoardDataLoadedSignal = SignalRegistry<PvPLeaderBoardType>.Get<PvPLeaderboardDataLoadedSignal>();
	            leaderBoardDataLoadedSignal.Dispatch(leaderBoardModel.Type);
            }
        }
    }
}
