/*
 * Holds the shop package catalogue in memory, keyed by package id, and answers lookups by id and
 * by package type. All packages are read from IShopConfigurationProvider in the constructor, so
 * the provider must be registered before the service is created. Later calls only read the
 * dictionary.
 */
using System.Collections.Generic;
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.RiftWorldsClient.Shop.Balancing.Services.External.api;
using ElroRia.RiftWorlds.RiftWorldsClient.Shop.Balancing.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.Shop.Helpers;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Shop.Balancing.Services
{
    public class ShopConfigurationService : BaseService
    {
        #region Fields

        private readonly Dictionary<int, ShopPackageConfigurationVO> shopPackages;

        #endregion Fields

        #region Methods

        public ShopConfigurationService()
        {
            shopPackages = new Dictionary<int, ShopPackageConfigurationVO>();
            foreach (var shopPackage in ExternalDependenciesRegistry.Get<IShopConfigurationProvider>().LoadShopPackages())
            {
                // Dictionary.Add throws on a repeated Id, so two packages with the same id make
                // construction fail.
                shopPackages.Add( shopPackage.Id, shopPackage );
            }
        }

        public ShopPackageConfigurationVO GetShopPackageById( int packageId )
        {
            ShopPackageConfigurationVO package;
            if (shopPackages.TryGetValue( packageId, out package ))
            {
                return package;
            }

            // Unknown ids throw instead of returning null, so callers such as the purchase
            // response handler stop there.
            throw new System.Exception( $"[ShopConfigurationService] No shop configuration found for id '{packageId}'!" );
        }

        /// <summary>
        /// Builds a new list on each call; it is empty when no package has the type, and its order
        /// follows dictionary enumeration.
        /// </summary>
        public List<ShopPackageConfigurationVO> GetPackagesOfType( ShopPackageTypes type )
        {
            var packageList = new List<ShopPackageConfigurationVO>();
            foreach (var package in shopPackages.Values)
            {
                if (package.Type == type)
                {
                    packageList.Add( package );
                }
            }

            return packageList;
        }

        #endregion Methods
    }
}
