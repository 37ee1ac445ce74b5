/*
 * Read-only description of a battle location: its id, name, scene, owning world and an index.
 */
using ElroRia.RiftWorlds.GeneralUtilities.Helpers;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Battle.Balancing.Entities.api {

  public interface IBattleLocationEntity {
    int Id { get; }
    string Name { get; }
    SceneNames Scene { get; }
    IWorldEntity World { get; }
    int LocationIndex { get; }
  }
}
