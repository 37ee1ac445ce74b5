/*
 * A PvE battle that belongs to an adventure zone, reached through its Zone property.
 */
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Balancing.Entities.api;

namespace ElroRia.RiftWorlds.RiftWorldsClient.PvE.Entities.api
{
    public interface IPvEAdventureBattleEntity : IPvEBattleEntity
    {
        IPvEAdventureZoneEntity Zone { get; }
    }
}
