/*
 * Holds no state; each execution looks up the guide service in the registry and hands both
 * arguments over unchanged.
 */
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.RiftWorldsClient.Quest.Services;
using Com.Elroria.Riftworlds.Protobuf.Data.Quests;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Quest.Commands
{
    /// <summary>
    /// Passes a condition type and its parameter on to GuideService.
    /// </summary>
    public class GuidePlayerCommand : Command<QuestConditionTypes, int>
    {
        public override void Execute(QuestConditionTypes conditionType, int conditionParameter)
        {
            // Resolved on every call, so whichever GuideService the registry holds at that moment
            // receives the request.
            ServiceRegistry.Get<GuideService>().GuideTo(conditionType, conditionParameter);
        }
    }
}
