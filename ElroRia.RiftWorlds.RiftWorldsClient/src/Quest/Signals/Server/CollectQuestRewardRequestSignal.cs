/*
 * Request signal for collecting a quest reward, carrying a single int.
 */
using ElroRia.RiftWorlds.Communication.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Quest.Signals.Server
{
    public class CollectQuestRewardRequestSignal : Signal<int>
    {
    }
}
