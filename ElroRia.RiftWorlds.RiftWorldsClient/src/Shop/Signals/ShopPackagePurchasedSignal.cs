using ElroRia.RiftWorlds.Communication.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.Reward.Balancing.VOs;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Shop.Signals
{
    /// <summary>
    /// Signal to indicate a purchased shop package.
    /// </summary>
    public class ShopPackagePurchasedSignal : Signal<int, RewardConfigurationVO>
    {
    }
}
