/*
 * Holds a hero's evolution forecast: max level, star value, remaining XP and level. Its setters
 * are internal, so only this assembly fills it. ToString lists every value except HeroId.
 */
namespace ElroRia.RiftWorlds.RiftWorldsClient.HeroProgression.VOs
{
    public class HeroEvolutionForecastVO
    {
        public long HeroId { get; internal set; }
        public int MaxLevel { get; internal set; }
        public int StarValue { get; internal set; }
        public int RemainingXp { get; internal set; }
        public int Level { get; internal set; }

        public override string ToString()
        {
            return "\n" + "StarValue: " + StarValue +
                   "\n" + "MaxLevel: " + MaxLevel +
                   "\n" + "RemainingXp: " + RemainingXp +
                   "\n" + "Level: " + Level;
        }
    }
}
