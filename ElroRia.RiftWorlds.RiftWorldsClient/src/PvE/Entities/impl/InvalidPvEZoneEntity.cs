/*
 * Placeholder zone for a world, named InvalidPveZone, set to Easy difficulty, locked, and holding
 * no battles. Unlike PvEAdventureZoneEntity, its unlocked state is a fixed value and is not looked
 * up from progress.
 */
using Com.Elroria.Riftworlds.Protobuf.Data.Pve;
using ElroRia.RiftWorlds.GeneralUtilities.Collections.api;
using ElroRia.RiftWorlds.GeneralUtilities.Collections.Extensions;
using ElroRia.RiftWorlds.RiftWorldsClient.GameModes.Balancing.Entities.impl;
using ElroRia.RiftWorlds.RiftWorldsClient.PvE.Balancing.Entities.api;
using ElroRia.RiftWorlds.RiftWorldsClient.PvE.Entities.api;

namespace ElroRia.RiftWorlds.RiftWorldsClient.PvE.Entities.impl
{
    internal class InvalidPvEZoneEntity : IPvEAdventureZoneEntity, IZoneEntity<IPvEAdventureBattleEntity>
    {
        public string Name
        {
            get;
            internal set;
        }

        public PvEDifficulties Difficulty
        {
            get;
            internal set;
        }

        public IPvEWorldEntity PvEWorld
        {
            get;
            internal set;
        }

        public bool Unlocked
        {
            get;
            internal set;
        }

        public IReadyOnlyList<IPvEAdventureBattleEntity> Battles
        {
            get; 
            private set;
        }

        /// <summary>
        /// Only the world differs between instances; every other value is fixed here.
        /// </summary>
        internal InvalidPvEZoneEntity(IPvEWorldEntity world)
        {
            PvEWorld = world;
            Name = "InvalidPveZone";
            Difficulty = PvEDifficulties.Easy;
            Unlocked = false;
            // An empty read-only list rather than null, so callers can iterate Battles without a
            // null check.
            Battles = new IPvEAdventureBattleEntity[0].AsReadOnly();
        }
    }
}
