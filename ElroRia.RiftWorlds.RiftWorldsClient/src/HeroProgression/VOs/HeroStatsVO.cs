/*
 * Value object holding eight float combat stats. It provides a field-wise + operator for summing
 * stat sets, a copy constructor and a multi-line text dump.
 */
namespace ElroRia.RiftWorlds.RiftWorldsClient.HeroProgression.VOs
{
	public class HeroStatsVO
	{
		/// <summary>
		/// Returns a new instance and leaves both operands unchanged. Each stat is added pairwise:
		/// Defense 10 + 5 gives 15, and CriticalChance 0.1 + 0.05 gives 0.15.
		/// </summary>
		public static HeroStatsVO operator +(HeroStatsVO voA, HeroStatsVO voB)
		{
			var result = new HeroStatsVO();
			result.Defense = voA.Defense + voB.Defense;
			result.AttackDamage = voA.AttackDamage + voB.AttackDamage;
			result.AttackSpeed = voA.AttackSpeed + voB.AttackSpeed;
			result.HitPoints = voA.HitPoints + voB.HitPoints;
			
			result.Resistance = voA.Resistance + voB.Resistance;
			result.AbilityPower = voA.AbilityPower + voB.AbilityPower;
            result.CriticalDamage = voA.CriticalDamage + voB.CriticalDamage;
            result.CriticalChance = voA.CriticalChance + voB.CriticalChance;
            
			return result;
		}
		
		public float Defense { get; set; }

		public float AttackDamage { get; set; }

		public float AttackSpeed { get; set; }

		public float HitPoints { get; set; }

		public float Resistance { get; set; }

		public float AbilityPower { get; set; }

        public float CriticalDamage { get; set; }

        public float CriticalChance { get; set; }
		
		public HeroStatsVO()
		{
			
		}

		/// <summary>
		/// Copies all eight stats, so changing the copy does not affect the original. A stat added
		/// later must be copied here and summed in the operator as well.
		/// </summary>
		public HeroStatsVO( HeroStatsVO original )
		{
			Defense = original.Defense;
			AttackDamage = original.AttackDamage;
			AttackSpeed = original.AttackSpeed;
			HitPoints = original.HitPoints;
			Resistance = original.Resistance;
			AbilityPower = original.AbilityPower;
            CriticalDamage = original.CriticalDamage;
			CriticalChance = original.CriticalChance;
		}

		/// <summary>
		/// The text starts with a newline and puts each stat on its own line. HitPoints prints as
		/// Health, and AttackDamage prints last, as Attack.
		/// </summary>
		public override string ToString()
		{
			return ( "\n" + "Defense" + ": " + Defense
			        +  "\n" + "Health" + ": " + HitPoints
			        +  "\n" + "Resistance" + ": " + Resistance
			        +  "\n" + "AbilityPower" + ": " + AbilityPower
			        +  "\n" + "AttackSpeed" + ": " + AttackSpeed
            		+  "\n" + "CriticalDamage" + ": " + CriticalDamage
                    +  "\n" + "CriticalChance" + ": " + CriticalChance
                    +  "\n" + "Attack" + ": " + AttackDamage );
		}
	}
}
