/*
 * A zone whose battles are IDungeonBattleEntity and which refers back to its IWorldEntity, so
 * zones and battles reference each other.
 */
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Balancing.Entities.api;
using ElroRia.RiftWorlds.RiftWorldsClient.GameModes.Balancing.Entities.impl;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Dungeon.Entities.api
{
    public interface IDungeonZoneEntity : IZoneEntity<IDungeonBattleEntity>
    {
        #region '=== PROPERTIES ==='

        IWorldEntity World { get; }

        #endregion
    }
}
