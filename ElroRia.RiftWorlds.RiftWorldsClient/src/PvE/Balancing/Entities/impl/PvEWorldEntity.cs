/*
 * Holds one PvE world: its name, world entity, links to neighbouring worlds and its zones keyed by
 * difficulty. Lock state and the active zone are not stored; each read asks PvEProgressService.
 * SetZones must run before GetZone, IsDifficultyAvailable or ActiveZone, because the zone
 * dictionary is null until then and those members would throw.
 */
using System.Collections.Generic;
using Com.Elroria.Riftworlds.Protobuf.Data.Pve;
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.GeneralUtilities.Helpers;
using ElroRia.RiftWorlds.GeneralUtilities.Logging;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Balancing.Entities.api;
using ElroRia.RiftWorlds.RiftWorldsClient.PvE.Balancing.Entities.api;
using ElroRia.RiftWorlds.RiftWorldsClient.PvE.Entities.api;
using ElroRia.RiftWorlds.RiftWorldsClient.PvE.Entities.impl;
using ElroRia.RiftWorlds.RiftWorldsClient.PvE.Services;

namespace ElroRia.RiftWorlds.RiftWorldsClient.PvE.Balancing.Entities.impl
{
    //<summary>
    //Holds the data of one adventure
    //<summary> 
    internal class PvEWorldEntity : IPvEWorldEntity, ILinkedListNode<IPvEWorldEntity>
    {
        public string Name { get; private set; }
        public IWorldEntity World { get; private set; }
        /// <summary>
        /// The internal setters let code in the same assembly link worlds into a chain after they
        /// are constructed.
        /// </summary>
        public IPvEWorldEntity Previous { get; internal set; }
        public IPvEWorldEntity Next { get; internal set; }

        /// <summary>
        /// Null until SetZones runs; each SetZones call replaces it.
        /// </summary>
        private IDictionary<PvEDifficulties, IPvEAdventureZoneEntity> zones;

        public bool Unlocked
        {
            get
            {
                // Evaluated on every read, so a change in progress shows up the next time Unlocked
                // is read.
                return !ServiceRegistry.Get<PvEProgressService>().IsWorldLocked( World.WorldType );
            }
        }

        public IPvEAdventureZoneEntity ActiveZone
        {
            get
            {
                PvEDifficulties currentDifficulty = ServiceRegistry.Get<PvEProgressService>().GetCurrentDifficulty();
                // If the current difficulty has no zone, GetZone logs a warning and an invalid
                // zone is returned.
                return GetZone( currentDifficulty );
            }
        }

        public PvEWorldEntity( string name, IWorldEntity world )
        {
            Name = name;
            World = world;
        }

        internal void SetZones( PvEAdventureZoneEntity[] newZones )
        {
            // An empty array leaves an empty dictionary, and then every GetZone call logs a
            // warning and returns an invalid zone.
            zones = new Dictionary<PvEDifficulties, IPvEAdventureZoneEntity>( newZones.Length );

            for ( int i = 0; i < newZones.Length; ++i )
            {
                PvEAdventureZoneEntity zone = newZones[i];
                // Zones sharing a difficulty overwrite each other, so the last one in the array
                // wins.
                zones[zone.Difficulty] = zone;
            }
        }

        public IPvEAdventureZoneEntity GetZone( PvEDifficulties difficulty )
        {
            IPvEAdventureZoneEntity zone;
            if ( !zones.TryGetValue( difficulty, out zone ) )
            {
                Log.Warning( LogCategory.gameData, 1, string.Format( "[PvEWorldEntity {0}] Diffculty '{1}' not available!", Name, difficulty ) );

                // The fallback zone points back at this world, and a new one is made for each
                // miss.
                zone = new InvalidPvEZoneEntity(this);
            }
            return zone;
        }

        public bool IsDifficultyAvailable(PvEDifficulties diffculty)
        {
            // Unlike GetZone this logs nothing, so callers can check a difficulty first without
            // producing a warning.
            return zones.ContainsKey(diffculty);
        }
    }
}
