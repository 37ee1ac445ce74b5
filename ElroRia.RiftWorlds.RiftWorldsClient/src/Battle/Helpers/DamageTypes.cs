/*
 * Three damage kinds; AttackDamage is zero, so it is the default.
 */
namespace ElroRia.RiftWorlds.RiftWorldsClient.Battle.Helpers {

  public enum DamageTypes {
    AttackDamage = 0,
    MagicDamage = 1,
    TrueDamage = 2,
  }
}
