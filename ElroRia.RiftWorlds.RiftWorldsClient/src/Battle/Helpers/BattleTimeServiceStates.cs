/*
 * Battle clock states; Stopped is zero, so a default value reads as Stopped.
 */
namespace ElroRia.RiftWorlds.RiftWorldsClient.Battle.Helpers {

  public enum BattleTimeServiceStates {
    Stopped = 0,
    Running = 1,
    Paused = 2,
  }
}
