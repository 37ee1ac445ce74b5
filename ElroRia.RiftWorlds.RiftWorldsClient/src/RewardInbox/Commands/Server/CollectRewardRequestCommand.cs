/*
 * Sends the server a request to collect the inbox entries with the given ids. The request goes
 * through the send-server-message signal under the CollectReward game command, using the Blocking
 * request type.
 */
using System.Collections.Generic;
using Com.Elroria.Riftworlds.Data.Rewards;
using Com.Elroria.Riftworlds.Protobuf;
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.RiftWorldsClient.Network.MessageHandling.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.NetworkReliability.Enums;
using SilentOrbit.ProtocolBuffers;

namespace ElroRia.RiftWorlds.RiftWorldsClient.RewardInbox.Commands.Server
{
    class CollectRewardRequestCommand : Command<List<int>>
    {
        public override void Execute(List<int> rewardEntryIds)
        {
            var request = new CollectRewardRequest()
            {
                EntryIds = rewardEntryIds
            };

            var sendSignal = SignalRegistry<GameCommands, IProtoBuf, NetworkRequestTypes>.Get<SendServerMessageSignal>();
            sendSignal.Dispatch(GameCommands.CollectReward, request, NetworkRequestTypes.Blocking);
        }
    }
}
