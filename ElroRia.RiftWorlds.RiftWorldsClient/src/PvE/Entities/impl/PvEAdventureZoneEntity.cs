/*
 * A zone of a PvE world at one difficulty, linked to neighbouring zones through Previous and Next.
 * Its battles are supplied after construction through SetBattles. Its unlocked state is computed
 * on each read from PvEProgressService, using the world type and difficulty.
 */
using Com.Elroria.Riftworlds.Protobuf.Data.Pve;
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.GeneralUtilities.Collections.api;
using ElroRia.RiftWorlds.GeneralUtilities.Collections.Extensions;
using ElroRia.RiftWorlds.GeneralUtilities.Helpers;
using ElroRia.RiftWorlds.RiftWorldsClient.GameModes.Balancing.Entities.impl;
using ElroRia.RiftWorlds.RiftWorldsClient.PvE.Balancing.Entities.api;
using ElroRia.RiftWorlds.RiftWorldsClient.PvE.Entities.api;
using ElroRia.RiftWorlds.RiftWorldsClient.PvE.Services;

namespace ElroRia.RiftWorlds.RiftWorldsClient.PvE.Entities.impl
{
    internal class PvEAdventureZoneEntity : IPvEAdventureZoneEntity, IZoneEntity<IPvEAdventureBattleEntity>, ILinkedListNode<IPvEAdventureZoneEntity>
    {
        public string Name
        {
            get;
            private set;
        }

        public PvEDifficulties Difficulty
        {
            get;
            private set;
        }

        public IPvEWorldEntity PvEWorld
        {
            get;
            private set;
        }

        /// <summary>
        /// Both links stay null until assembly code sets them after construction.
        /// </summary>
        public IPvEAdventureZoneEntity Previous { get; internal set; }
        public IPvEAdventureZoneEntity Next { get; internal set; }

        public bool Unlocked
        {
            get
            {
                PvEProgressService pveProgressService = ServiceRegistry.Get<PvEProgressService>();
                return !pveProgressService.IsDifficultyLocked(PvEWorld.World.WorldType, Difficulty);
            }
        }

        /// <summary>
        /// Null until SetBattles is called.
        /// </summary>
        public IReadyOnlyList<IPvEAdventureBattleEntity> Battles
        {
            get; private set;
        }

        internal PvEAdventureZoneEntity(string name, IPvEWorldEntity pvEWorld, PvEDifficulties difficulty)
        {
            Name = name;
            PvEWorld = pvEWorld;
            Difficulty = difficulty;
        }

        /// <summary>
        /// Can be called again to replace the battle list.
        /// </summary>
        internal void SetBattles(IPvEAdventureBattleEntity[] battles)
        {
            Battles = battles.AsReadOnly();
        }
    }
}
