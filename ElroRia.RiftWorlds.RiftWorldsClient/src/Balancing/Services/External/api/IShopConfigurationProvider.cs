/*
 * Declares the contract that supplies shop package configuration records as a single array.
 */
using ElroRia.RiftWorlds.RiftWorldsClient.Shop.VOs;


namespace ElroRia.RiftWorlds.RiftWorldsClient.Balancing.Services.External.api
{
	public interface IShopConfigurationProvider
	{
		ShopPackageConfigurationVO[] LoadShopPackages();
	}
}
