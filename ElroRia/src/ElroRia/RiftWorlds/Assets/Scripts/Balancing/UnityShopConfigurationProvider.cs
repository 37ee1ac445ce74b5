/*
 * Supplies the shop packages by loading the ShopConfigurationsSO asset at a fixed resource path
 * and returning its Packages array.
 */
using ElroRia.RiftWorlds.Assets.Scripts.Config;
using ElroRia.RiftWorlds.Assets.Scripts.Helpers.Resources;
using ElroRia.RiftWorlds.Communication.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.Shop.Balancing.Services.External.api;
using ElroRia.RiftWorlds.RiftWorldsClient.Shop.Balancing.VOs;

namespace ElroRia.RiftWorlds.Assets.Scripts.Balancing
{
  public class UnityShopConfigurationProvider : ExternalService, IShopConfigurationProvider
  {
    public const string ShopConfigurationPath = "Configuration/Shop/ShopConfiguration";

    public ShopPackageConfigurationVO[] LoadShopPackages()
    {
      // No cache: every call asks ResourceManager for the asset again.
      return ResourceManager.Get<ShopConfigurationsSO>(ShopConfigurationPath).Packages;
    }
  }
}
