/*
 * Ways a battle can be started; Normal is the zero default.
 */
namespace ElroRia.RiftWorlds.RiftWorldsClient.Battle.Enums {

  public enum BattleSources {
    Normal = 0,
    StartNext = 1,
    Restart = 2,
    StartPrevious = 3,
  }
}
