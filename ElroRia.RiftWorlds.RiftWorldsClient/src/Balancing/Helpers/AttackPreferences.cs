/*
 * Two attack preferences; All is zero, so default(AttackPreferences) is All.
 */
namespace ElroRia.RiftWorlds.RiftWorldsClient.Balancing.Helpers {

  public enum AttackPreferences {
    All = 0,
    Ranged = 1,
  }
}
