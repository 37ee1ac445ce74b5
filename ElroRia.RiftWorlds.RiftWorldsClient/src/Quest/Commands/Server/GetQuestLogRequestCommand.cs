/*
 * Builds a GetQuestLogsRequest from the quest types passed to Execute and sends it as a blocking
 * request under GetQuestLogs through the send-server-message signal. The reply is handled by the
 * command that QuestConfigEntry maps to GetQuestLogs.
 */
using System.Collections.Generic;
using Com.Elroria.Riftworlds.Protobuf;
using Com.Elroria.Riftworlds.Protobuf.Data.Quests;
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.RiftWorldsClient.Network.MessageHandling.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.NetworkReliability.Enums;
using SilentOrbit.ProtocolBuffers;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Quest.Commands.Server
{
    /// <summary>
    /// Command that requests all active quests from the server.
    /// </summary>
    internal class GetQuestLogRequestCommand : Command<IList<QuestTypes>>
    {
        public override void Execute(IList<QuestTypes> questTypes)
        {
            // The types are copied into a new list, so later changes to the caller's list do not
            // alter the request.
            var request = new GetQuestLogsRequest
            {
                Type = new List<QuestTypes>(questTypes)
            };
            var sendServerMessageSignal = SignalRegistry<GameCommands, IProtoBuf, NetworkRequestTypes>.Get<SendServerMessageSignal>();
            sendServerMessageSignal.Dispatch(GameCommands.GetQuestLogs, request, NetworkRequestTypes.Blocking);
        }
    }
}
