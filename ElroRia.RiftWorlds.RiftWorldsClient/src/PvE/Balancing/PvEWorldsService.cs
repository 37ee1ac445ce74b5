/*
 * Builds the list of PvE world entities on first use by handing the external world configurations
 * to a PvEWorldFactory, which also receives WorldService and BattleZoneService. Both public
 * methods call Initialize first. GetWorld then scans that list for a matching world type.
 */
using Com.Elroria.Riftworlds.Protobuf.Data.Gamedata;
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.GeneralUtilities.Collections.api;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Balancing.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Balancing.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.GameModes.Balancing.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.PvE.Balancing.Entities.api;
using ElroRia.RiftWorlds.RiftWorldsClient.PvE.Balancing.Entities.impl;
using ElroRia.RiftWorlds.RiftWorldsClient.PvE.Balancing.External.api;
using ElroRia.RiftWorlds.RiftWorldsClient.PvE.Entities.Factory;

namespace ElroRia.RiftWorlds.RiftWorldsClient.PvE.Balancing
{
    //<summary>
    // Provides the pve world data
    //<summary> 
    public class PvEWorldsService : BaseService
    {
        /// <summary>
        /// Null until Initialize runs; it is then built once and kept.
        /// </summary>
        private IReadyOnlyList<IPvEWorldEntity> worlds;

        public IPvEWorldEntity GetWorld( Worlds world )
        {
            Initialize();

            // A linear scan: if two entries share a world type, the first one in the list is
            // returned.
            for ( int i=0; i<worlds.Count; ++i)
            {
                if ( worlds[i].World.WorldType == world)
                {
                    return worlds[i];
                }
            }
            // A miss yields a new InvalidPvEWorldEntity rather than null.
            return new InvalidPvEWorldEntity();
        }

        public IReadyOnlyList<IPvEWorldEntity> GetPvEWorlds()
        {
            Initialize();
            // Every call returns the same list instance the factory produced.
            return worlds;
        }

        private void Initialize()
        {
            if (worlds == null)
            {
                // WorldService and BattleZoneService must already be bound in the registry by the
                // time either public method is first called.
                PvEWorldFactory worldFactory = new PvEWorldFactory(ServiceRegistry.Get<WorldService>(), ServiceRegistry.Get<BattleZoneService>());

                var externalPvEWorlds = ExternalDependenciesRegistry.Get<IPvEWorldConfigurationProvider>().GetPvEWorlds();

                worlds = worldFactory.CreateWorlds(externalPvEWorlds);
            }
        }
    }
}
