/*
 * Collects a single inbox reward by putting its id into a one-element list and dispatching the
 * collect request signal.
 */
using System.Collections.Generic;
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.RiftWorldsClient.RewardInbox.Signals.Server;

namespace ElroRia.RiftWorlds.RiftWorldsClient.RewardInbox.Commands
{
    class CollectInboxRewardCommand : Command<int>
    {
        readonly List<int> rewardIdList = new List<int>(1);

        public override void Execute(int rewardId)
        {
            // The same list is reused on every call, so clearing it first keeps exactly one id in
            // it.
            rewardIdList.Clear();
            rewardIdList.Add(rewardId);

            SignalRegistry<List<int>>.Get<CollectRewardRequestSignal>().Dispatch(rewardIdList);
        }
    }
}
