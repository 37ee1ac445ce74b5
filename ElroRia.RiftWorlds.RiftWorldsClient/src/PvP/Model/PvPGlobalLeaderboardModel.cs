/*
 * Leaderboard model fixed to the Global type, inheriting all rank data and expiry handling from
 * ALeaderboardModel.
 */
using Com.Elroria.Riftworlds.Protobuf.Data.PvpBattle;

namespace ElroRia.RiftWorlds.RiftWorldsClient.PvP.Model
{
    public class PvPGlobalLeaderboardModel : ALeaderboardModel
    {
        #region API

        public PvPGlobalLeaderboardModel()
            :
            base(PvPLeaderBoardType.Global)
        {
        }
        #endregion
    }
}
