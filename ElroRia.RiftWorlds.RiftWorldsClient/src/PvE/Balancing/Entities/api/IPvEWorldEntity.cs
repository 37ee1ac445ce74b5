/*
 * A PvE world as read by the client: name, parent world, unlock state, the active adventure zone,
 * a zone per difficulty and a check for whether a difficulty is available; worlds link to each
 * other as list nodes.
 */
using ElroRia.RiftWorlds.GeneralUtilities.Helpers;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Balancing.Entities.api;
using ElroRia.RiftWorlds.RiftWorldsClient.PvE.Entities.api;

namespace ElroRia.RiftWorlds.RiftWorldsClient.PvE.Balancing.Entities.api
{
    public interface IPvEWorldEntity : ILinkedListNode<IPvEWorldEntity>
    {
        string Name { get; }

        IWorldEntity World { get; }

        bool Unlocked { get; }

        IPvEAdventureZoneEntity ActiveZone { get; }

        IPvEAdventureZoneEntity GetZone(Com.Elroria.Riftworlds.Protobuf.Data.Pve.PvEDifficulties difficulty);

        bool IsDifficultyAvailable(Com.Elroria.Riftworlds.Protobuf.Data.Pve.PvEDifficulties diffculty);
    }
}
