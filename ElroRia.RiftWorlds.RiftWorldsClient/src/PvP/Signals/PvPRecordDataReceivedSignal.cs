/*
 * Carries a leaderboard type and a PvPRecordVO; PvPGetRecordResponseCommand dispatches it once the
 * response has a type.
 */
using Com.Elroria.Riftworlds.Protobuf.Data.PvpBattle;
using ElroRia.RiftWorlds.Communication.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.PvP.VOs;
namespace ElroRia.RiftWorlds.RiftWorldsClient.PvP.Signals
{
    public class PvPRecordDataReceivedSignal : Signal<PvPLeaderBoardType, PvPRecordVO>
    {
    }
}
