/*
 * Sends an empty GetQuestsRequest as a blocking request under GetQuests through the
 * send-server-message signal. The reply is applied by GetGuideQuestsResponseCommand, which
 * QuestConfigEntry maps to GetQuests, and which updates the guide quests and the completion
 * counts.
 */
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
    /// Command that request the quest lobby from the server.
    /// </summary>
    internal class GetQuestsRequestCommand : Command
    {
        public override void Execute()
        {
            var request = new GetQuestsRequest();
            var sendServerMessageSignal = SignalRegistry<GameCommands, IProtoBuf, NetworkRequestTypes>.Get<SendServerMessageSignal>();
            sendServerMessageSignal.Dispatch(GameCommands.GetQuests, request, NetworkRequestTypes.Blocking);
        }
    }
}
