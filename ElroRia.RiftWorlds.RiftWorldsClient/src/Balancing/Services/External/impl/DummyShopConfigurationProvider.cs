/*
 * Shop package provider that loads nothing: each LoadShopPackages call returns a new zero-length
 * array rather than null, so callers' loops run zero times.
 */
using ElroRia.RiftWorlds.Communication.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.Balancing.Services.External.api;
using ElroRia.RiftWorlds.RiftWorldsClient.Shop.VOs;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Balancing.Services.External.impl
{
    public class DummyShopConfigurationProvider : ExternalService, IShopConfigurationProvider
    {
        public ShopPackageConfigurationVO[] LoadShopPackages()
        {
            return new ShopPackageConfigurationVO[0];
        }
    }
}
