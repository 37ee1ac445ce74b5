/*
 * Holds a price as two independent settable parts, currency and energy, with no logic.
 */
using ElroRia.RiftWorlds.RiftWorldsClient.Resource.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.Player.VOs;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Shop.VOs
{
    public class CostVO
    {
        public CurrencyVO Currency { get; set; }

        public EnergyCostVO Energy { get; set; }
    }
}
