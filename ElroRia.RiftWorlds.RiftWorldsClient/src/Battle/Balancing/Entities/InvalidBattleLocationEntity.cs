/*
 * Placeholder location with id -1, a fixed name, the default scene and index, and an
 * InvalidWorldEntity as its world, so following from battle to location to world gives a non-null
 * object at each step.
 */
using ElroRia.RiftWorlds.GeneralUtilities.Helpers;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Balancing.Entities.api;
namespace ElroRia.RiftWorlds.RiftWorldsClient.Battle.Balancing.Entities
{
    public class InvalidBattleLocationEntity : IBattleLocationEntity
    {
        public int Id { get; internal set; }
        public string Name { get; internal set; }
        public SceneNames Scene { get; internal set; }
        public IWorldEntity World { get; internal set; }
        public int LocationIndex { get; internal set; }

        public InvalidBattleLocationEntity()
        {
            Id = -1;
            Name = "InvalidBattleLocation";
            Scene = default(SceneNames);
            World = new InvalidWorldEntity();
            LocationIndex = default(int);
        }
    }
}
