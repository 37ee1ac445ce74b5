/*
 * Loads every shop package configuration once, when the service is constructed, from the
 * registered IShopConfigurationProvider. It keeps them in a dictionary keyed by package Id and
 * answers lookups by Id and by package type from that cache. Nothing is reloaded afterwards.
 */
using System;
using System.Collections.Generic;
using ElroRia.RiftWorlds.RiftWorldsClient.Balancing.Services.External.api;
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.RiftWorldsClient.Shop.VOs;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.RiftWorldsClient.Shop.Helpers;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Balancing.Services
{
	public class ShopConfigurationService : BaseService
	{
		private Dictionary<int, ShopPackageConfigurationVO> shopPackages;
		
		
		public ShopConfigurationService()
		{
			shopPackages = new Dictionary<int, ShopPackageConfigurationVO>();
			
			var packages = ExternalDependenciesRegistry.Get<IShopConfigurationProvider>().LoadShopPackages();

			foreach (var shopPackageConfigurationVO in packages)
			{
				// Dictionary.Add throws if two packages share an Id, so duplicate Ids in the
				// provider data make construction fail.
				shopPackages.Add(shopPackageConfigurationVO.Id, shopPackageConfigurationVO);
			}
		}
		
		/// <summary>
		/// An unknown id throws instead of returning null, so callers must pass an id that exists
		/// in the loaded data.
		/// </summary>
		public ShopPackageConfigurationVO GetShopPackageById (int packageId)
		{
			ShopPackageConfigurationVO configuration;
			if( shopPackages.TryGetValue( packageId, out configuration ) == true )
			{
				return configuration;
			}
			throw new Exception( 
				string.Format( "[ShopConfigurationService] No shop configuration found for id '{0}'!", 
				               packageId ) );
		}
		
		public List<ShopPackageConfigurationVO> GetPackagesOfType (ShopPackageTypes type)
		{
			// A new list is built on each call, and its order follows dictionary enumeration. A
			// type with no packages yields an empty list.
			List<ShopPackageConfigurationVO> list = new List<ShopPackageConfigurationVO>();
			
			foreach (var package in shopPackages.Values)
			{
				if (package.Type == type)
				{
					list.Add(package);
				}
			}
			
			return list;
		}
	}
}
