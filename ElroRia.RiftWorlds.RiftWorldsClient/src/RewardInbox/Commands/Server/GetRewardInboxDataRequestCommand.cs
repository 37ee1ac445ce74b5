/*
 * Requests the full reward inbox from the server by sending a new GetRewardInboxDataRequest, with
 * no fields set, through the send-server-message signal as a blocking request.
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
    class GetRewardInboxDataRequestCommand : Command
    {
        public override void Execute()
        {
            var request = new GetRewardInboxDataRequest();

            var sendSignal = SignalRegistry<GameCommands, IProtoBuf, NetworkRequestTypes>.Get<SendServerMessageSignal>();
            sendSignal.Dispatch(GameCommands.GetRewardInboxData, request, NetworkRequestTypes.Blocking);
        }
    }
}
