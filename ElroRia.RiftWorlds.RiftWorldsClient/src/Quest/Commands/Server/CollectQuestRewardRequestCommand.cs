/*
 * Sends a blocking CollectQuestReward request to the server for one quest. The quest id is wrapped
 * as the only entry id of a CollectRewardRequest.
 */
using System.Collections.Generic;
using Com.Elroria.Riftworlds.Data.Rewards;
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.RiftWorldsClient.Network.MessageHandling.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.NetworkReliability.Enums;
using SilentOrbit.ProtocolBuffers;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Quest.Commands.Server
{
    internal class CollectQuestRewardRequestCommand : Command<int>
    {
        public override void Execute(int questId)
        {
            // The capacity of 1 matches the single id added, so the request always lists exactly
            // one entry.
            var entryIds = new List<int>(1);
            entryIds.Add(questId);

            var request = new CollectRewardRequest {EntryIds = entryIds};

            var sendServerMessageSignal = SignalRegistry<Com.Elroria.Riftworlds.Protobuf.GameCommands, IProtoBuf, NetworkRequestTypes>.Get<SendServerMessageSignal>();
            // The request is dispatched through the send-server-message signal with the
            // CollectQuestReward command code and the Blocking request type.
            sendServerMessageSignal.Dispatch(Com.Elroria.Riftworlds.Protobuf.GameCommands.CollectQuestReward, request, NetworkRequestTypes.Blocking);
        }
    }
}
