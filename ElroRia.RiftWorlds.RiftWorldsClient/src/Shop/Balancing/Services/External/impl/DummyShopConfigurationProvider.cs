/*
 * Supplies the shop package configuration through IShopConfigurationProvider without loading
 * anything, so callers always receive a package list with no entries.
 */
#pragma warning disable 0109 

using ElroRia.RiftWorlds.Communication.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.Shop.Balancing.VOs;
namespace ElroRia.RiftWorlds.RiftWorldsClient.Shop.Balancing.Services.External.impl
{
// --------------------------------------------------------------------------------------------------------------------
// Class DummyShopConfigurationProvider
// --------------------------------------------------------------------------------------------------------------------

public class DummyShopConfigurationProvider : ExternalService, ElroRia.RiftWorlds.RiftWorldsClient.Shop.Balancing.Services.External.api.IShopConfigurationProvider
{
	#region IShopConfigurationProvider implementation

	public ShopPackageConfigurationVO[] LoadShopPackages()
	{
		// A new zero-length array is returned instead of null, so callers can loop over it or read
		// Length without a null check.
		return new ShopPackageConfigurationVO[0];
	}

	#endregion IShopConfigurationProvider implementation

}
}
