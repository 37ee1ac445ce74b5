/*
 * An adventure zone holding adventure battles, tied to one difficulty and one parent PvE world,
 * with an unlock state of its own apart from the world's.
 */
using Com.Elroria.Riftworlds.Protobuf.Data.Pve;
using ElroRia.RiftWorlds.RiftWorldsClient.GameModes.Balancing.Entities.impl;
using ElroRia.RiftWorlds.RiftWorldsClient.PvE.Balancing.Entities.api;

namespace ElroRia.RiftWorlds.RiftWorldsClient.PvE.Entities.api
{
    public interface IPvEAdventureZoneEntity : IZoneEntity<IPvEAdventureBattleEntity>
    {
        PvEDifficulties Difficulty { get; }

        IPvEWorldEntity PvEWorld { get; }

        bool Unlocked { get; }
    }
}
