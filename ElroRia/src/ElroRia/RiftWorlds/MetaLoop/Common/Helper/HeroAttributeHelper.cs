/*
 * Reads each display stat straight from a HeroStatsVO and returns it as a float, with no scaling
 * or rounding. This keeps in one place the mapping from each shown stat to the field that backs
 * it.
 */
using ElroRia.RiftWorlds.RiftWorldsClient.Hero.VOs;

namespace ElroRia.RiftWorlds.MetaLoop.Common.Helper
{
    /// <summary>
    /// The stats of a hero as shown to the player.
    /// </summary>
    public static class HeroAttributeHelper
    {
        public static float GetHitpoints(HeroStatsVO stats)
        {
            return stats.HitPoints;
        }

        /// <summary>
        /// Damage per attack is the AttackDamage field as it is, with no attack-speed factor
        /// applied.
        /// </summary>
        public static float GetDamagePerAttack(HeroStatsVO stats)
        {
            return stats.AttackDamage;
        }

        public static float GetAbilityPower(HeroStatsVO stats)
        {
            return stats.AbilityPower;
        }

        public static float GetAttackSpeed(HeroStatsVO stats)
        {
            return stats.AttackSpeed;
        }

        public static float GetDefense(HeroStatsVO stats)
        {
            return stats.Defense;
        }

        public static float GetResistance(HeroStatsVO stats)
        {
            return stats.Resistance;
        }

        public static float GetCriticalChance(HeroStatsVO stats)
        {
            return stats.CriticalChance;
        }

        public static float GetCriticalDamage(HeroStatsVO stats)
        {
            return stats.CriticalDamage;
        }
    }
}
