/*
 * Loads the move speed configurations together as one array.
 */
using ElroRia.RiftWorlds.RiftWorldsClient.Balancing.VOs;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Balancing.Services.External.api {

  public interface IMoveSpeedConfigurationProvider {
    MoveSpeedConfigurationVO[] LoadMoveSpeedConfigurations();
  }
}
