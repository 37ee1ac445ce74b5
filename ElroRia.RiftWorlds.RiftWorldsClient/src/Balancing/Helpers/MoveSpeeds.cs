/*
 * Three movement speed grades, rising from Slow at zero to Fast.
 */
namespace ElroRia.RiftWorlds.RiftWorldsClient.Balancing.Helpers {

  public enum MoveSpeeds {
    Slow = 0,
    Normal = 1,
    Fast = 2,
  }
}
