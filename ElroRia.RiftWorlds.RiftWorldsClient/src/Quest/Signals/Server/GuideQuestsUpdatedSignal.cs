/*
 * Signal with no payload, marking that the guide quests were updated.
 */
using ElroRia.RiftWorlds.Communication.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Quest.Signals.Server
{
    public class GuideQuestsUpdatedSignal : Signal
    {
    }
}
