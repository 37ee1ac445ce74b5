/*
 * Leaderboard model fixed to the Daily type, with all state and expiry handling inherited from
 * ALeaderboardModel.
 */
using Com.Elroria.Riftworlds.Protobuf.Data.PvpBattle;

namespace ElroRia.RiftWorlds.RiftWorldsClient.PvP.Model
{
    public class PvPDailyLeaderboardModel : ALeaderboardModel
    {
        #region API

        public PvPDailyLeaderboardModel()
            :
            base(PvPLeaderBoardType.Daily)
        {
        }
        #endregion
    }
}
