/*
 * Read-only wave of a battle, giving its index, available mana, healing value, layout id, enemy
 * units and a leader whose presence HasWaveLeader reports.
 */
using ElroRia.RiftWorlds.GeneralUtilities.Collections.api;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Battle.Balancing.Entities.api {

  public interface IWaveEntity {
    int Id { get; }
    int WaveIndex { get; }
    int AvailableMana { get; }
    float HealingValue { get; }
    int LayoutId { get; }
    IReadyOnlyList<IBattleUnitEntity> Enemies { get; }
    bool HasWaveLeader { get; }
    IBattleUnitEntity WaveLeader { get; }
  }
}
