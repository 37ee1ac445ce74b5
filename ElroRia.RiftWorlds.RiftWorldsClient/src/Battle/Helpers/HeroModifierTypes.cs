/*
 * Eleven hero modifier kinds with implicit values from 0, so Stunned is 0 and DefenseUp is 10.
 */
namespace ElroRia.RiftWorlds.RiftWorldsClient.Battle.Helpers
{
    public enum HeroModifierTypes
    {
        Stunned,
        Slowed,
        Burn,
        AttackSpeedDown,
        AttackSpeedUp,
        MovementSpeedDown,
        MovementSpeedUp,
        AttackPowerUp,
        AttackPowerDown,
        DefenseDown,
        DefenseUp
    }
}
