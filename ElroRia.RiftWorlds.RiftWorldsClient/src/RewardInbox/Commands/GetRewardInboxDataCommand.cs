/*
 * When the reward inbox model is valid, only the updated signal is dispatched and no request is
 * made. Otherwise the request signal is dispatched to fetch the inbox data from the server.
 */
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.RiftWorldsClient.RewardInbox.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.RewardInbox.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.RewardInbox.Signals.Server;

namespace ElroRia.RiftWorlds.RiftWorldsClient.RewardInbox.Commands
{
    class GetRewardInboxDataCommand : Command
    {
        public override void Execute()
        {
            if (ModelRegistry.Get<RewardInboxModel>().IsValid())
            {
                SignalRegistry.Get<RewardInboxUpdatedSignal>().Dispatch();
            }
            else
            {
                SignalRegistry.Get<GetRewardInboxDataRequestSignal>().Dispatch();
            }
        }
    }
}
