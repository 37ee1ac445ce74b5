/*
 * Gives the in-game store's overall settings and, separately, each slot's settings in a dictionary
 * with an int key.
 */
using System.Collections.Generic;
using ElroRia.RiftWorlds.RiftWorldsClient.Balancing.VOs;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Balancing.Services.External.api {

  public interface IInGameStoreConfigurationProvider {
    Dictionary<int, InGameStoreSlotConfigurationVO> GetSlotsConfigurations();
    InGameStoreConfigurationVO GetStoreConfiguration();
  }
}
