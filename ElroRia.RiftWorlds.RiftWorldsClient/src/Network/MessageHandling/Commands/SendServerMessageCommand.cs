/*
 * Bound to SendServerMessageSignal, it turns a send request into a queued RequestService request.
 */
using Com.Elroria.Riftworlds.Protobuf;
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.RiftWorldsClient.Network.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.Network.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.NetworkReliability.Enums;
using SilentOrbit.ProtocolBuffers;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Network.MessageHandling.Commands
{
    /// <summary>
    /// Hands the message to the request queue, with the auto-retry flag set for its command id.
    /// </summary>
    internal class SendServerMessageCommand : Command<GameCommands, IProtoBuf, NetworkRequestTypes>
    {
        public override void Execute(GameCommands commandId, IProtoBuf message, NetworkRequestTypes requestType)
        {
            // An id never flagged through SetRequestAutoRetryFlag gives false, so requests do not
            // auto-retry unless they were flagged.
            bool autoRetry = ModelRegistry.Get<ServerCommandModel>().GetAutoRetry(commandId);
            // This only queues the request; RequestService does the sending once processing has
            // started.
            ServiceRegistry.Get<RequestService>().EnqueueRequest(commandId, message, requestType, autoRetry);
        }
    }
}
