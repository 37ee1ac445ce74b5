/*
 * Signal with no payload, marking that the quest log was updated.
 */
using ElroRia.RiftWorlds.Communication.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.Quest.VOs;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Quest.Signals.Server
{
    public class QuestLogUpdatedSignal : Signal
    {

    }
}
