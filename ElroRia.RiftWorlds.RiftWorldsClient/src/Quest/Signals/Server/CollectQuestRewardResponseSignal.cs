/*
 * Response signal that delivers the collected quest reward as a RewardVO payload.
 */
using ElroRia.RiftWorlds.Communication.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.Reward.VOs;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Quest.Signals.Server
{
    public class CollectQuestRewardResponseSignal : Signal<RewardVO>
    {

    }
}
