/*
 * Battle node that reports whether it can advance directly; T is covariant, so a node of a derived
 * type can be used as one of its base type.
 */
using ElroRia.RiftWorlds.GeneralUtilities.Helpers;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Battle.Balancing.Entities.api {

  public interface ILinkedBattles<out T> : ILinkedListNode<T> {
    bool CanAdvanceDirectly();
  }
}
