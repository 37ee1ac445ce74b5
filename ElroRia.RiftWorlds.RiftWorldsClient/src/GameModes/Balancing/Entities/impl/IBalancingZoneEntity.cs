/*
 * Internal zone over IBattleEntity battles, adding an integer Id to the inherited Name and
 * Battles.
 */
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Balancing.Entities.api;

namespace ElroRia.RiftWorlds.RiftWorldsClient.GameModes.Balancing.Entities.impl
{
    internal interface IBalancingZoneEntity : IZoneEntity<IBattleEntity>
    {
        #region '=== PROPERTIES ==='

        int Id { get; }

        #endregion
    }
}
