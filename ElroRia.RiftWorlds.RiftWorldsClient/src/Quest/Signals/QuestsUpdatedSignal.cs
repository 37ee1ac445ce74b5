/*
 * Signal whose payload is a list of quests, sent when quests are updated.
 */
using System.Collections.Generic;
using ElroRia.RiftWorlds.Communication.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.Quest.VOs;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Quest.Signals
{
    public class QuestsUpdatedSignal : Signal<IList<QuestVO>>
    {
    }
}
