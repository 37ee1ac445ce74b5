/*
 * A signal that carries a single leaderboard type and declares no members.
 */
using Com.Elroria.Riftworlds.Protobuf.Data.PvpBattle;
using ElroRia.RiftWorlds.Communication.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.PvP.Signals
{
    public class PvPGetLeaderboardDataSignal : Signal<PvPLeaderBoardType>
    {

    }
}
