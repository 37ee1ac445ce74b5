/*
 * Turns a GetPvPRecordResponse into a PvPRecordVO and publishes it, together with the response's
 * leaderboard type, through PvPRecordDataReceivedSignal.
 */
using Com.Elroria.Riftworlds.Protobuf.Battle;
using Com.Elroria.Riftworlds.Protobuf.Data.PvpBattle;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.GeneralUtilities.Logging;
using ElroRia.RiftWorlds.RiftWorldsClient.Network.Commands;
using ElroRia.RiftWorlds.RiftWorldsClient.PvP.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.PvP.VOs;
using Log = ElroRia.RiftWorlds.GeneralUtilities.Logging.Log;

namespace ElroRia.RiftWorlds.RiftWorldsClient.PvP.Commands.Server
{
    class PvPGetRecordResponseCommand : AGameServerMessageCommand<GetPvPRecordResponse>
    {
        public override void HandleResponse()
        {
            // The VO is built before the type check, so it is created even when it is then
            // discarded.
            PvPRecordVO recordVO = PvPRecordVO.CreateWithProto(MessageObject.Record);
            PvPRecordDataReceivedSignal signal = SignalRegistry<PvPLeaderBoardType, PvPRecordVO>.Get<PvPRecordDataReceivedSignal>();
            // When the response has no leaderboard type, only a warning is logged and no signal is
            // dispatched, so listeners never receive this record.
            if(MessageObject.LeaderBoardType == null)
            {
                Log.Warning(LogCategory.Communication, LogType.Other, "Got PvPRecord info without leaderboard type specified");
            }
            else
            {
                // The cast unwraps the nullable message field into the enum value the signal
                // expects.
                signal.Dispatch((Com.Elroria.Riftworlds.Protobuf.Data.PvpBattle.PvPLeaderBoardType)MessageObject.LeaderBoardType, recordVO);
            }
        }
    }
}
