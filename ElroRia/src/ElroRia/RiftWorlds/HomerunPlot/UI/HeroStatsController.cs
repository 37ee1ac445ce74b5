/*
 * Takes hero stats and XP values from a caller and stores the stats and XP progress for reading;
 * only the level is written to a label, as level over max level.
 */
using ElroRia.RiftWorlds.RiftWorldsClient.HomerunPlot.VOs;
using ElroRia.RiftWorlds.UI;
using UnityEngine.UI;

namespace ElroRia.RiftWorlds.HomerunPlot.UI
{
    /// <summary>
    /// The hero's stats and level with its XP progress.
    /// </summary>
    public class HeroStatsController : BaseUI
    {
        public BaseLabel LevelLabel;
        public Image XpBar;

        public HeroStatsDisplayVO Stats { get; private set; }
        public float XpProgress { get; private set; }

        public void SetHeroStats(HeroStatsDisplayVO stats)
        {
            Stats = stats;
        }

        public void SetXp(int level, int maxLevel, float progress)
        {
            // With level 3 and maxLevel 10 the pattern gives 3/10.
            LevelLabel.SetLabel("{0}/{1}", level, maxLevel);
            XpProgress = progress;
        }
    }
}
