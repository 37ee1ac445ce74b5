/*
 * Request signal carrying the list of quest types for which the quest log is requested.
 */
using System.Collections.Generic;
using Com.Elroria.Riftworlds.Protobuf.Data.Quests;
using ElroRia.RiftWorlds.Communication.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.Quest.VOs;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Quest.Signals.Server
{
    public class GetQuestLogRequestSignal : Signal<IList<QuestTypes>>
    {
    }
}
