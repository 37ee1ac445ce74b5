using ElroRia.RiftWorlds.Assets.Scripts.Config;
using ElroRia.RiftWorlds.RiftWorldsClient.Shop.Balancing.Services.External.api;
using ElroRia.RiftWorlds.RiftWorldsClient.Shop.Balancing.VOs;

namespace ElroRia.RiftWorlds.Assets.Scripts.Balancing
{
    public class UnityShopConfigurationProvider : UnityConfigurationProvider<ShopConfigurationsSO>, IShopConfigurationProvider
    {
        public const string ShopConfigurationPath = "Configuration/Shop/ShopConfiguration";

        public UnityShopConfigurationProvider() : base(ShopConfigurationPath)
        {
        }

        public ShopPackageConfigurationVO[] LoadShopPackages()
        {
            return Asset.Packages;
        }
    }
}
