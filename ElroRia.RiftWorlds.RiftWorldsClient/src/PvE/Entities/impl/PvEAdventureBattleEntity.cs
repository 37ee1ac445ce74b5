using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Balancing.Entities.api;
using ElroRia.RiftWorlds.RiftWorldsClient.PvE.Entities.api;

namespace ElroRia.RiftWorlds.RiftWorldsClient.PvE.Entities.impl
{
    /// <summary>
    /// Represents a battle from an adventure
    /// adventures are linked to each other to allow navigation
    /// </summary>
    class PvEAdventureBattleEntity : PvEBattleEntity, IPvEAdventureBattleEntity
    {
        /// <summary>
        /// Zone is compared by reference in CanAdvanceDirectly.
        /// </summary>
        public IPvEAdventureZoneEntity Zone { get; private set; }

        public PvEAdventureBattleEntity(IPvEAdventureZoneEntity zone, IBattleEntity battleEntity) : base(battleEntity)
        {
            Zone = zone;
        }

        /// <summary>
        /// The links are set after construction, so they stay null until whoever builds the chain
        /// assigns them.
        /// </summary>
        internal PvEAdventureBattleEntity PreviousAdventure { get; set; }
        internal PvEAdventureBattleEntity NextAdventure { get; set; }

        //Enables to use a IPvEBattleEntity as the base type instead
        public override IPvEBattleEntity Previous { get { return PreviousAdventure; } }
        public override IPvEBattleEntity Next { get { return NextAdventure; } }
        public override bool CanAdvanceDirectly()
        {
            //if the next battle entity is nullptr or its in the same zone,
            //we can directly advance to it
            return NextAdventure == null || NextAdventure.Zone == Zone;
        }
    }
}
