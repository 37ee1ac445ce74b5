/*
 * Passes a request for one player's leaderboard record on as a record request signal, with the
 * same leaderboard type and player id.
 */
using Com.Elroria.Riftworlds.Protobuf.Data.PvpBattle;
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.RiftWorldsClient.PvP.Service;
using ElroRia.RiftWorlds.RiftWorldsClient.PvP.Signals.Server;

namespace ElroRia.RiftWorlds.RiftWorldsClient.PvP.Commands
{
	class PvPGetRecordCommand : Command<PvPLeaderBoardType, long>
    {
        #region Overrides of Command
        public override void Execute(PvPLeaderBoardType leaderBoardType, long playerId)
		{
			SignalRegistry<PvPLeaderBoardType, long>.Get<PvPGetRecordRequestSignal>().Dispatch(leaderBoardType, playerId);
		}
        #endregion
    }
}
