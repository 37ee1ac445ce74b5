/*
 * A PvE battle entity that also links to other battles and sits in a linked list of PvE battles,
 * adding a progress state.
 */
using Com.Elroria.Riftworlds.Protobuf.Data.Pve;
using ElroRia.RiftWorlds.GeneralUtilities.Helpers;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Balancing.Entities.api;

namespace ElroRia.RiftWorlds.RiftWorldsClient.PvE.Entities.api
{
    public interface IPvEBattleEntity : IBattleEntity, ILinkedBattles<IPvEBattleEntity>, ILinkedListNode<IPvEBattleEntity>
    {
        PvEBattleProgress ProgressState { get; }
    }
}
