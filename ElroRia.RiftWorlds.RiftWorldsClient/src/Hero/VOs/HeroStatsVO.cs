/*
 * A mutable set of hero combat stats plus level and star, with a copy constructor and an addition
 * operator. The + operator copies the left operand, or starts from zeros if the left operand is
 * null. It then adds the right operand's eight float stats. Level and Star always come from the
 * left operand.
 */
using ElroRia.RiftWorlds.RiftWorldsClient.Resource.VOs;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Hero.VOs
{
    public class HeroStatsVO
    {
        /// <summary>
        /// Example: A has Defense 10 and Level 5, B has Defense 4 and Level 7. A + B gives Defense
        /// 14 and Level 5. voB must be non-null, since its fields are read directly.
        /// </summary>
        public static HeroStatsVO operator +(HeroStatsVO voA, HeroStatsVO voB)
        {
            var returnVo = voA == null ? new HeroStatsVO() : new HeroStatsVO(voA);
            returnVo.Defense += voB.Defense;
            returnVo.AttackDamage += voB.AttackDamage;
            returnVo.AttackSpeed += voB.AttackSpeed;
            returnVo.HitPoints += voB.HitPoints;
            returnVo.Resistance += voB.Resistance;
            returnVo.AbilityPower += voB.AbilityPower;
            returnVo.CriticalDamage += voB.CriticalDamage;
            returnVo.CriticalChance += voB.CriticalChance;
            return returnVo;
        }

        public HeroStatsVO() { }

        /// <summary>
        /// Copies all ten properties, including Level and Star, from original, which must not be
        /// null.
        /// </summary>
        public HeroStatsVO(HeroStatsVO original)
        {
            Defense = original.Defense;
            AttackDamage = original.AttackDamage;
            AttackSpeed = original.AttackSpeed;
            HitPoints = original.HitPoints;
            Resistance = original.Resistance;
            AbilityPower = original.AbilityPower;
            CriticalDamage = original.CriticalDamage;
            CriticalChance = original.CriticalChance;

            Level = original.Level;
            Star = original.Star;
        }

        public float Defense { get; set; }
        public float AttackDamage { get; set; }
        public float AttackSpeed { get; set; }
        public float HitPoints { get; set; }
        public float Resistance { get; set; }
        public float AbilityPower { get; set; }
        public float CriticalDamage { get; set; }
        public float CriticalChance { get; set; }
        public int Level { get; set; }
        public int Star { get; set; }

        /// <summary>
        /// Builds a newline-separated listing of the stats. HitPoints is printed under the label
        /// "Health".
        /// </summary>
        public override string ToString()
        {
            return "\n" + "Defense: " + Defense +
                   "\n" + "Health: " + HitPoints +
                   "\n" + "Resistance: " + Resistance +
                   "\n" + "AbilityPower: " + AbilityPower +
                   "\n" + "AttackSpeed: " + AttackSpeed +
                   "\n" + "CriticalDamage: " + CriticalDamage +
                   "\n" + "CriticalChance: " + CriticalChance +
                   "\n" + "Level: " + Level +
                   "\n" + "CriticalChance: " + CriticalChance +
                   "\n" + "Star: " + Star;
        }
    }
}
