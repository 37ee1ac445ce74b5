/*
 * Turns a BattleLocationConfigurationVO into a read-only location. It copies the id, name, scene
 * and location index, and replaces the configured world id with the world object that WorldService
 * returns for it.
 */
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.GeneralUtilities.Helpers;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Balancing.Entities.api;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Balancing.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.Battlefield.VOs;
namespace ElroRia.RiftWorlds.RiftWorldsClient.Battle.Balancing.Entities
{
    public class BattleLocationEntity : IBattleLocationEntity
    {
        public int Id { get; private set; }
        public string Name { get; private set; }
        public SceneNames Scene { get; private set; }
        public IWorldEntity World { get; private set; }
        public int LocationIndex { get; private set; }

        internal BattleLocationEntity(BattleLocationConfigurationVO configuration)
        {
            Id = configuration.Id;
            Name = configuration.Name;
            Scene = configuration.Scene;
            // The world is looked up once when the location is built and then kept as an object.
            World = ServiceRegistry.Get<WorldService>().GetWorld(configuration.World);
            LocationIndex = configuration.LocationIndex;
        }
    }
}
