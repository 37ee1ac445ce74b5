/*
 * Stands in for a PvE world that could not be found: it has a fixed name, an InvalidWorldEntity,
 * no neighbours, is locked and offers no difficulty. Each zone it hands out is an
 * InvalidPvEZoneEntity pointing back to this world.
 */
using Com.Elroria.Riftworlds.Protobuf.Data.Pve;
using ElroRia.RiftWorlds.GeneralUtilities.Helpers;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Balancing.Entities;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Balancing.Entities.api;
using ElroRia.RiftWorlds.RiftWorldsClient.PvE.Balancing.Entities.api;
using ElroRia.RiftWorlds.RiftWorldsClient.PvE.Entities.api;
using ElroRia.RiftWorlds.RiftWorldsClient.PvE.Entities.impl;

namespace ElroRia.RiftWorlds.RiftWorldsClient.PvE.Balancing.Entities.impl
{
    public class InvalidPvEWorldEntity : IPvEWorldEntity, ILinkedListNode<IPvEWorldEntity>
    {
        public string Name { get; private set; }

        public IWorldEntity World { get; private set; }

        public bool Unlocked { get; private set; }

        public IPvEAdventureZoneEntity ActiveZone { get; private set; }

        public IPvEWorldEntity Previous { get; private set; }

        public IPvEWorldEntity Next { get; private set; }

        public InvalidPvEWorldEntity()
        {
            Name = "InvalidPvEWorld";
            World = new InvalidWorldEntity();
            Unlocked = false;
            // The active zone is made once in the constructor, while GetZone makes a fresh one on
            // each call.
            ActiveZone = new InvalidPvEZoneEntity(this);
            Previous = null;
            // With both links null, a walk along the world chain stops at this entity in either
            // direction.
            Next = null;
        }

        /// <summary>
        /// Returns false for every difficulty, so a caller checking availability before GetZone
        /// never asks this entity for a zone.
        /// </summary>
        public bool IsDifficultyAvailable( PvEDifficulties diffculty )
        {
            return false;
        }

        public IPvEAdventureZoneEntity GetZone( PvEDifficulties difficulty )
        {
            // A new instance is returned on every call, so two calls never yield the same object
            // reference.
            return new InvalidPvEZoneEntity(this); ;
        }
    }
}
