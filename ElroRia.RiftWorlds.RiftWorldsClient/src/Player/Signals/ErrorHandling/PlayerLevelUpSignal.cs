/*
 * Signal type carrying the new player level and the reward granted for reaching it.
 */
using ElroRia.RiftWorlds.Communication.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.Reward.VOs;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Player.Signals.ErrorHandling
{
    public class PlayerLevelUpSignal : Signal<int, RewardVO>
    {
    }
}
