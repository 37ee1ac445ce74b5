/*
 * Declares a signal announcing a shop package purchase, carrying an int and a
 * RewardConfigurationVO.
 */
using ElroRia.RiftWorlds.Communication.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.Reward.Balancing.VOs;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Shop.Signals
{
    public class ShopPackagePurchasedSignal : Signal<int, RewardConfigurationVO>
    {

    }
}
