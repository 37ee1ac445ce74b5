using System;
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Balancing.Entities.api;
using ElroRia.RiftWorlds.RiftWorldsClient.PvE.Entities.api;
namespace ElroRia.RiftWorlds.RiftWorldsClient.PvE.Entities.impl
{
    /// <summary>
    /// Represents a battle from a single zone
    /// Zone battle are not linked to avoid unwanted behaviour
    /// </summary>
    class SinglePvEBattleEntity : PvEBattleEntity
    {
        /// <summary>
        /// Wraps the battle with no links to other battles.
        /// </summary>
        internal SinglePvEBattleEntity(IBattleEntity battleEntity) : base(battleEntity)
        {
        }

        /// Single zone does not allow navigation and therefore these getters always return null
        public override IPvEBattleEntity Previous { get { return null; } }
        public override IPvEBattleEntity Next { get { return null; } }
        public override bool CanAdvanceDirectly()
        {
            // There is never a next battle, so advancing is never allowed.
            return false;
        }
    }
}
