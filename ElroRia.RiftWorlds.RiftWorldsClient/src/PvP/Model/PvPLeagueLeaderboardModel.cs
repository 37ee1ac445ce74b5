/*
 * Leaderboard model fixed to the League type; its ranks, player record and expiry handling all
 * come from ALeaderboardModel.
 */
using Com.Elroria.Riftworlds.Protobuf.Data.PvpBattle;
using ElroRia.RiftWorlds.RiftWorldsClient.PvP.Balancing.Config;

namespace ElroRia.RiftWorlds.RiftWorldsClient.PvP.Model
{
    public class PvPLeagueLeaderboardModel : ALeaderboardModel
    {
        #region API

        public PvPLeagueLeaderboardModel()
            :
            base(PvPLeaderBoardType.League)
        {
        }

        #endregion
    }
}
