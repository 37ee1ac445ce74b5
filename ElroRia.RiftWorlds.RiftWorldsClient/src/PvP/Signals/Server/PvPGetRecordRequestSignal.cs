/*
 * Declares a public signal type that carries a leaderboard type and a long value to listeners.
 */
using Com.Elroria.Riftworlds.Protobuf.Data.PvpBattle;
using ElroRia.RiftWorlds.Communication.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.PvP.Signals.Server
{
    public class PvPGetRecordRequestSignal : Signal<PvPLeaderBoardType, long>
    {
    }
}
