/*
 * Mutable data for one hero's XP row: list position sets the animation delay, the percentages are
 * bar fractions, and the cell sets AlreadyAnimated on first display.
 */
using ElroRia.RiftWorlds.RiftWorldsClient.Hero.VOs;

namespace ElroRia.RiftWorlds.MetaLoop.ResultScreen
{
  public class XpGain
  {
    public int PositionInList;
    public HeroVO Hero;
    public float OldPercentage;
    public float Percentage;
    public int Gain;
    public bool MaxLevel;
    public bool LevelUp;
    public bool AlreadyAnimated;

    public XpGain( int position, HeroVO hero, float oldPercentage, float percentage, int gain, bool maxLevel, bool levelUp )
    {
      PositionInList = position;
      Hero = hero;
      OldPercentage = oldPercentage;
      Percentage = percentage;
      Gain = gain;
      MaxLevel = maxLevel;
      LevelUp = levelUp;
      AlreadyAnimated = false;
    }
  }
}
