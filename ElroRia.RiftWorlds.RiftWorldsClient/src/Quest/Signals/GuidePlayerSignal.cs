/*
 * Signal carrying a quest condition type and an int parameter, the same argument pair that
 * GuideService.GuideTo takes.
 */
using Com.Elroria.Riftworlds.Protobuf.Data.Quests;
using ElroRia.RiftWorlds.Communication.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Quest.Signals
{
    public class GuidePlayerSignal : Signal<QuestConditionTypes, int> {}
}
