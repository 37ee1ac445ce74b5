/*
 * Stores the inbox entry total from the brief server response in the model and then dispatches the
 * brief-data-received signal.
 */
using Com.Elroria.Riftworlds.Protobuf.Entities;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.RiftWorldsClient.Network.Commands;
using ElroRia.RiftWorlds.RiftWorldsClient.RewardInbox.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.RewardInbox.Signals.Server;

namespace ElroRia.RiftWorlds.RiftWorldsClient.RewardInbox.Commands.Server
{
    class GetRewardInboxBriefResponseCommand : AGameServerMessageCommand<GetRewardInboxBriefResponse>
    {
        public override void HandleResponse()
        {
            var model = ModelRegistry.Get<RewardInboxModel>();
            // A missing amount is stored as zero entries.
            model.TotalInboxEntryCount = MessageObject.RewardAmount ?? 0;

            SignalRegistry.Get<BriefRewardInboxDataReceivedSignal>().Dispatch();
        }
    }
}
