/*
 * Contract for reading the balancing data version as a BalancingVersionVO.
 */
using ElroRia.RiftWorlds.RiftWorldsClient.Balancing.VOs;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Balancing.Services.External.api {

  public interface IBalancingVersionProvider {
    BalancingVersionVO GetVersion();
  }
}
