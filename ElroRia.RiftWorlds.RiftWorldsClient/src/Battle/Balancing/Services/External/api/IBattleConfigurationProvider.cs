/*
 * Returns the battle configurations as a read-only list of BattleConfigurationVO.
 */
using ElroRia.RiftWorlds.GeneralUtilities.Collections.api;
using ElroRia.RiftWorlds.RiftWorldsClient.Balancing.VOs;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Battle.Balancing.Services.External.api {

  public interface IBattleConfigurationProvider {
    IReadyOnlyList<BattleConfigurationVO> GetBattles();
  }
}
