/*
 * Supplies energy settings in a dictionary keyed by EnergyTypes; indexing a type that is not in it
 * throws KeyNotFoundException.
 */
using System.Collections.Generic;
using Com.Elroria.Riftworlds.Protobuf.Data.Gamedata;
using ElroRia.RiftWorlds.RiftWorldsClient.Balancing.VOs;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Balancing.Services.External.api {

  public interface IEnergyConfigurationProvider {
    Dictionary<EnergyTypes, EnergyConfigurationVO> GetEnergyConfigurations();
  }
}
