/*
 * Signal carrying an int and a RewardVO once a store purchase completes.
 */
using ElroRia.RiftWorlds.Communication.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.Reward.VOs;

namespace ElroRia.RiftWorlds.RiftWorldsClient.InGameStore.Signals.Server
{
    public class BuyInGameStoreItemCompleteSignal : Signal<int, RewardVO> { }
}
