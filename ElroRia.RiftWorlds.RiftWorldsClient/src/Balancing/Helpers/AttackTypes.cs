/*
 * Kinds of attack; Ranged is zero, so default(AttackTypes) is Ranged.
 */
namespace ElroRia.RiftWorlds.RiftWorldsClient.Balancing.Helpers {

  public enum AttackTypes {
    Ranged = 0,
    Melee = 1,
    Skill = 2,
    Heal = 3,
  }
}
