/*
 * A named zone with a read-only battle list; the out modifier makes it covariant, so a zone of
 * derived battles converts to a base-typed zone.
 */
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Balancing.Entities.api;
using ElroRia.RiftWorlds.GeneralUtilities.Collections.api;

namespace ElroRia.RiftWorlds.RiftWorldsClient.GameModes.Balancing.Entities.impl
{
    public interface IZoneEntity<out TBattleEntityType> where TBattleEntityType : IBattleEntity
    {
        #region '=== PROPERTIES ==='

        string  Name    { get; }
        IReadyOnlyList<TBattleEntityType>   Battles { get; }                              

        #endregion

    }
}
