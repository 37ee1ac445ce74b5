/*
 * Signal carrying a ResourceTypes value and a ShopSources value as its two payload arguments.
 */
using ElroRia.RiftWorlds.Communication.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.Resource.Enums;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Shop.Signals
{
    public class ShowNotEnoughCurrencySignal : Signal<ResourceTypes, ShopSources> { }
}
