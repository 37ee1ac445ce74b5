/*
 * Request signal with no payload, used to fetch quests.
 */
using ElroRia.RiftWorlds.Communication.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Quest.Signals.Server
{
    public class GetQuestsRequestSignal : Signal
    {
    }
}
