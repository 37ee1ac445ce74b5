/*
 * Battle phases from Loading to BattleEnd, with None as the zero default.
 */
namespace ElroRia.RiftWorlds.RiftWorldsClient.Battle.Helpers {

  public enum BattlePhases {
    None = 0,
    Loading = 1,
    Drop = 2,
    Fight = 3,
    WaveEnd = 4,
    BattleEnd = 5,
  }
}
