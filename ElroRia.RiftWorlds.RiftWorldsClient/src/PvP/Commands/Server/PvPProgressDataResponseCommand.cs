/*
 * Turns a GetPvPDataResponse into a new PvPProgressVO. Record and rank are always built from the
 * proto, while season expiry, the league-reward flag and the arena world are copied only when
 * present. The VO is stored through PvPProgressModel.UpdateProgress, and then two signals follow:
 * progress loading becomes Loaded and PvPProgressDataReceivedSignal fires.
 */
using Com.Elroria.Riftworlds.Protobuf.Entities;
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Balancing.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.Helper;
using ElroRia.RiftWorlds.RiftWorldsClient.Network.Commands;
using ElroRia.RiftWorlds.RiftWorldsClient.PvP.Enums;
using ElroRia.RiftWorlds.RiftWorldsClient.PvP.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.PvP.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.PvP.VOs;

namespace ElroRia.RiftWorlds.RiftWorldsClient.PvP.Commands.Server
{
    class PvPProgressDataResponseCommand : AGameServerMessageCommand<GetPvPDataResponse>
    {
        public override void HandleResponse()
        {
            PvPProgressVO progress = new PvPProgressVO();
            progress.Record = PvPRecordVO.CreateWithProto(MessageObject.PlayerRecord);
            progress.Rank = PvPRankVO.CreateWithProto(MessageObject.PlayerRank);

            // The VO is created fresh on each response, so an optional field that is absent keeps
            // the VO's default value, not the value from an earlier load.
            if (MessageObject.SeasonExpirationTimestamp != null)
            {
                progress.SeasonExprirationTimestamp = MessageObject.SeasonExpirationTimestamp.Value;
            }

            if (MessageObject.CanCollectLeagueReward != null)
            {
                progress.CanCollectLeagueReward = MessageObject.CanCollectLeagueReward.Value;
            }

            if (MessageObject.ArenaWorld != null)
            {
                // The message holds only an arena world id. WorldService resolves that id to the
                // world object stored on the VO.
                progress.World = ServiceRegistry.Get<WorldService>().GetWorld(MessageObject.ArenaWorld.Value);
            }

            PvPProgressModel model = ModelRegistry.Get<PvPProgressModel>();
            // The model is updated before either signal fires, so handlers of Loaded and of
            // PvPProgressDataReceivedSignal already see the new progress.
            model.UpdateProgress(progress);


            SignalRegistry<PvPProgressLoadingStates>
                .Get<UpdatePvPProgressLoadingStateSignal>()
                .Dispatch(PvPProgressLoadingStates.Loaded);
            
            SignalRegistry.Get<PvPProgressDataReceivedSignal>().Dispatch();
        }
    }
}
