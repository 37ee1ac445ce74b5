using ElroRia.RiftWorlds.Communication.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.Reward.VOs;

namespace ElroRia.RiftWorlds.RiftWorldsClient.PrimeEvent.Signals.Flow
{
    /// <summary>
    /// Reward received signal for a prime day.
    /// </summary>
    public class PrimeDayRewardReceivedSignal : Signal<RewardVO>
    {
    }
}
