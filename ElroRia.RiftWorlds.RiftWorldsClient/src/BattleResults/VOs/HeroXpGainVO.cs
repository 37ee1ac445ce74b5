/*
 * An immutable record of one hero's XP result. It holds the bar fractions before and after the
 * battle (BattleResultsService keeps both within 0 to 1), the XP share, and the max-level and
 * level-up flags. Private setters leave the constructor as the only place these values are set.
 */
using ElroRia.RiftWorlds.Communication.BaseValueObject;
using ElroRia.RiftWorlds.RiftWorldsClient.Hero.VOs;

namespace ElroRia.RiftWorlds.RiftWorldsClient.BattleResults.VOs
{
	public class HeroXpGainVO
	{
		public HeroVO Hero { get; private set; }

		public float OldPercentage { get; private set; }

		public float Percentage { get; private set; }

		public int Gain { get; private set; }

		public bool MaxLevel { get; private set; }

		public bool LevelUp { get; private set; }

		public HeroXpGainVO(HeroVO hero, float oldPercentage, float percentage, int gain, bool maxLevel, bool levelUp)
		{
			Hero = hero;
			OldPercentage = oldPercentage;
			Percentage = percentage;
			Gain = gain;
			MaxLevel = maxLevel;
			LevelUp = levelUp;
		}
	}
}
