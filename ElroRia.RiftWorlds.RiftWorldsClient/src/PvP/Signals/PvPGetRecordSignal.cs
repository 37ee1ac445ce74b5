/*
 * Signal carrying a leaderboard type and a long, in the parameter order of
 * PvPGetRecordRequestCommand.Execute.
 */
using Com.Elroria.Riftworlds.Protobuf.Data.PvpBattle;
using ElroRia.RiftWorlds.Communication.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.PvP.Signals
{
    public class PvPGetRecordSignal : Signal<PvPLeaderBoardType, long>
    {
    }
}
