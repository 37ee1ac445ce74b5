/*
 * Returns the world configurations as a read-only list of WorldConfigurationVO.
 */
using ElroRia.RiftWorlds.GeneralUtilities.Collections.api;
using ElroRia.RiftWorlds.RiftWorldsClient.Balancing.VOs;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Battle.Balancing.Services.External.api {

  public interface IWorldConfigurationProvider {
    IReadyOnlyList<WorldConfigurationVO> GetWorlds();
  }
}
