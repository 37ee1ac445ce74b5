/*
 * Declares a signal for buying a shop package; its only payload is an int.
 */
using ElroRia.RiftWorlds.Communication.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Shop.Signals
{
    public class BuyShopPackageSignal : Signal<int>
    {

    }
}
