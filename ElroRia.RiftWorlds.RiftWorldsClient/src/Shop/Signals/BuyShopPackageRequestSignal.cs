/*
 * Signal carrying a package id, dispatched by BuyShopPackageCommand once the player can afford the
 * package.
 */
using ElroRia.RiftWorlds.Communication.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Shop.Signals
{
    public class BuyShopPackageRequestSignal : Signal<int>
    {
    }
}
