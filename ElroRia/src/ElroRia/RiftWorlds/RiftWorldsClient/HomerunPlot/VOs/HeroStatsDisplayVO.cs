/*
 * Carries a hero's display stats in readonly fields that only the constructor assigns, so a filled
 * instance keeps its values for its whole life.
 */
using ElroRia.RiftWorlds.RiftWorldsClient.Balancing.Helpers;

namespace ElroRia.RiftWorlds.RiftWorldsClient.HomerunPlot.VOs
{
    /// <summary>
    /// A hero's stats as the hero details show them.
    /// </summary>
    public class HeroStatsDisplayVO
    {
        public readonly float Hitpoints;
        /// <summary>
        /// This is the one stat held as a MoveSpeeds value rather than a float.
        /// </summary>
        public readonly MoveSpeeds MoveSpeedTier;
        public readonly float DamagePerAttack;
        public readonly float AbilityPower;
        public readonly float AttackSpeed;
        public readonly float Defense;
        public readonly float Resistance;
        public readonly float CritChance;
        public readonly float CritDamage;

        /// <summary>
        /// Takes the arguments in the order the fields are declared and stores them unchanged; no
        /// range or sign checks are made.
        /// </summary>
        public HeroStatsDisplayVO(float hitpoints, MoveSpeeds moveSpeedTier, float damagePerAttack, float abilityPower, float attackSpeed, float defense, float resistance, float critChance, float critDamage)
        {
            Hitpoints = hitpoints;
            MoveSpeedTier = moveSpeedTier;
            DamagePerAttack = damagePerAttack;
            AbilityPower = abilityPower;
            AttackSpeed = attackSpeed;
            Defense = defense;
            Resistance = resistance;
            CritChance = critChance;
            CritDamage = critDamage;
        }
    }
}
