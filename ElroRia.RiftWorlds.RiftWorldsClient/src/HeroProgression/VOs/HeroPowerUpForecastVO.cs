/*
 * Holds a hero's power-up forecast: level, level change, total XP gained, current XP and the XP
 * required for the next level. Setters are internal, so code outside this assembly can only read
 * it. ToString lists every value except HeroId.
 */
namespace ElroRia.RiftWorlds.RiftWorldsClient.HeroProgression.VOs
{
    public class HeroPowerUpForecastVO
    {
        public long HeroId { get; internal set; }
        public int Level { get; internal set; }
        public int LevelDelta { get; internal set; }
        public int TotalXpGain { get; internal set; }
        public int CurrentXp { get; internal set; }
        public int RequiredXpToNextLevel { get; internal set; }

        public override string ToString()
        {
            return "\n" + "Level: " + Level +
                   "\n" + "LevelDelta: " + LevelDelta +
                   "\n" + "TotalXpGain: " + TotalXpGain +
                   "\n" + "CurrentXp: " + CurrentXp +
                   "\n" + "RequiredXpToNextLevel: " + RequiredXpToNextLevel;
        }
    }
}
