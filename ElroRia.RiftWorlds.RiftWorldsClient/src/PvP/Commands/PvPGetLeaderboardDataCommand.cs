/*
 * Serves a leaderboard request from the cached model when that model is valid, and otherwise asks
 * the server for fresh data.
 */
using Com.Elroria.Riftworlds.Protobuf.Data.PvpBattle;
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.RiftWorldsClient.PvP.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.PvP.Service;
using ElroRia.RiftWorlds.RiftWorldsClient.PvP.Signals.Server;

namespace ElroRia.RiftWorlds.RiftWorldsClient.PvP.Commands
{
    class PvPGetLeaderboardDataCommand : Command<PvPLeaderBoardType>
    {
        #region Overrides of Command
        public override void Execute(PvPLeaderBoardType leaderBoardType)
        {
            ALeaderboardModel model = ServiceRegistry.Get<PvPLeaderboardService>().GetLeaderboardModel(leaderBoardType);
            if (model.IsValid())
            {
                // The loaded signal carries the model's own Type rather than the requested type,
                // so listeners see what the model says it holds.
                SignalRegistry<PvPLeaderBoardType>.Get<PvPLeaderboardDataLoadedSignal>().Dispatch(model.Type);
            }
            else
            {
                // An invalid model triggers a request for the type that was asked for.
                SignalRegistry<PvPLeaderBoardType>.Get<PvPLeaderboardDataRequestSignal>().Dispatch(leaderBoardType);
            }
        }
        #endregion
    }
}
