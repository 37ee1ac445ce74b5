/*
 * A PvE battle that also links to other PvE battles through ILinkedBattles and exposes its parent
 * dungeon zone as a read-only property.
 */
using ElroRia.RiftWorlds.RiftWorldsClient.PvE.Entities.api;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Balancing.Entities.api;
using ElroRia.RiftWorlds.GeneralUtilities.Helpers;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Dungeon.Entities.api
{
    public interface IDungeonBattleEntity : IPvEBattleEntity, ILinkedBattles<IPvEBattleEntity>
    {
        #region '=== PROPERTIES ==='

        IDungeonZoneEntity Zone { get; }

        #endregion
    }
}
