/*
 * Two battle kinds; PvP is zero, so the default value is PvP.
 */
namespace ElroRia.RiftWorlds.RiftWorldsClient.Battle.Enums {

  public enum BattleNatures {
    PvP = 0,
    PvE = 1,
  }
}
