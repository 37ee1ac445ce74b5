/*
 * Read-only view of one battle: its id, display name, required energy, location, reward
 * configuration and waves in list order. It exposes getters only, so code cannot change a battle
 * through this interface.
 */
using ElroRia.RiftWorlds.GeneralUtilities.Collections.api;
using ElroRia.RiftWorlds.RiftWorldsClient.Localization.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.Reward.Balancing.VOs;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Battle.Balancing.Entities.api {

  public interface IBattleEntity {
    int Id { get; }
    LocalizableText Name { get; }
    int RequiredEnergy { get; }
    IBattleLocationEntity Location { get; }
    RewardConfigurationVO Reward { get; }
    IReadyOnlyList<IWaveEntity> Waves { get; }
  }
}
