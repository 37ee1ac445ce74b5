/*
 * Builds a dictionary of zone entities keyed by zone id from the configurations of the registered
 * IZoneConfigurationProvider, then answers lookups by id and lists every known id. Both public
 * methods call Initialize first, so the provider is queried lazily on the first request and its
 * result is kept for the life of the service.
 */
using System.Collections.Generic;
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.GeneralUtilities.Collections.api;
using ElroRia.RiftWorlds.GeneralUtilities.Logging;
using ElroRia.RiftWorlds.RiftWorldsClient.Balancing.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.GameModes.Balancing.Entities.impl;
using ElroRia.RiftWorlds.RiftWorldsClient.GameModes.Balancing.Services.External.api;

namespace ElroRia.RiftWorlds.RiftWorldsClient.GameModes.Balancing.Services
{
    //<summary>
    //Convenient way to get the configuration of a zone
    //</summary>
    internal class BattleZoneService : BaseService
    {
        #region api methods

        public IBalancingZoneEntity GetZone( int zoneId )
        {
            Initialize();

            IBalancingZoneEntity zone;
            if ( !zones.TryGetValue( zoneId, out zone ) )
            {
                Log.Warning(LogCategory.gameData, 1, string.Format("[BattleZoneService] Zone {0} not found!", zoneId));

                // A missing id is logged and answered with an InvalidZoneEntity carrying the
                // requested id, so callers get an object instead of null.
                zone = new InvalidZoneEntity( zoneId );
            }
            return zone;
        }

        public List<int> GetAllZones()
        {
            Initialize();
            // The capacity is preset to the zone count, and the ids come out in dictionary
            // enumeration order, which Dictionary does not promise to match the configuration
            // order.
            List<int> zoneIds = new List<int>(zones.Count);

            foreach (IBalancingZoneEntity zone in zones.Values)
            {
                zoneIds.Add(zone.Id);
            }

            return zoneIds;
        }

        #endregion

        private IDictionary<int, IBalancingZoneEntity> zones;

        private void Initialize()
        {
            // Once the dictionary exists the provider is not consulted again, even if it returned
            // an empty list.
            if ( zones == null )
            {
                IReadyOnlyList<ZoneConfigurationVO> zoneConfigurations = ExternalDependenciesRegistry.Get<IZoneConfigurationProvider>().GetZones();

                zones = new Dictionary<int, IBalancingZoneEntity>( zoneConfigurations.Count );

                for (int i=0; i<zoneConfigurations.Count; ++i)
                {
                    var configuration = zoneConfigurations[i];
                    // The indexer, unlike Add, does not throw on a repeated id: with two
                    // configurations for id 5, the later one replaces the earlier.
                    zones[ configuration.Id ] = new ZoneEntity( configuration );
                }
            }
        }
    }
}
