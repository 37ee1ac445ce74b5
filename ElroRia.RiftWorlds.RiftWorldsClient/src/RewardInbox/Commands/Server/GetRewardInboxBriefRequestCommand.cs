/*
 * Asks the server for a brief summary of the reward inbox by sending a new
 * GetRewardInboxBriefRequest, with no fields set, through the send-server-message signal as a
 * blocking request.
 */
using Com.Elroria.Riftworlds.Protobuf;
using Com.Elroria.Riftworlds.Protobuf.Entities;
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.RiftWorldsClient.Network.MessageHandling.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.NetworkReliability.Enums;
using SilentOrbit.ProtocolBuffers;

namespace ElroRia.RiftWorlds.RiftWorldsClient.RewardInbox.Commands.Server
{
    class GetRewardInboxBriefRequestCommand : Command
    {
        public override void Execute()
        {
            var request = new GetRewardInboxBriefRequest();

            var sendSignal = SignalRegistry<GameCommands, IProtoBuf, NetworkRequestTypes>.Get<SendServerMessageSignal>();
            sendSignal.Dispatch(GameCommands.GetRewardInboxBrief, request, NetworkRequestTypes.Blocking);
        }
    }
}
