/*
 * Loads the shop package configurations as one array of value objects; no lookup by package is
 * offered, so callers search the array.
 */
using ElroRia.RiftWorlds.RiftWorldsClient.Shop.Balancing.VOs;
// ****************************************************************************
// Shop configuration provider
// ****************************************************************************
namespace ElroRia.RiftWorlds.RiftWorldsClient.Shop.Balancing.Services.External.api
{
    public interface IShopConfigurationProvider
    {
        ShopPackageConfigurationVO[] LoadShopPackages();
    }
}
