/*
 * Tutorial groups stored as a byte with explicit values, so reordering the members keeps their
 * numbers; the values run from 0 to 32, well within a byte's 255.
 */
namespace ElroRia.RiftWorlds.RiftWorldsClient.Tutorial.Enums
{
    public enum TutorialGroups : byte
    {
        /// <summary>
        /// Zero marks no group and is the default value.
        /// </summary>
        None = 0,

        InitialTutorial = 1,
        RuneTeachingsTutorial = 2,
        MigratedRuneTeachingsTutorial = 3,
        PvPTeachingsTutorial = 4,
        DailyDungeonTutorial = 5,
        UpgradeTeachingsTutorial = 6,
        DropHeroReminderTutorial = 7,
        AutoSkillTutorial = 8,
        HeroMaxLevelTutorial = 9,
        BattleLostTutorial = 10,
        AdvancedDifficultyUnlockedTutorial = 11,
        DownloadLastStepInPvPHomeScreen = 12,
        DownloadLastStepInPvEResultScreen = 13,
        HeroEvolutionTutorial = 14,
        FacebookConnectTutorial = 15,
        ChestTutorial = 16,
        ManaTutorial = 17,
        PlacementTutorial = 18,

        /// <summary>
        /// Story groups named by two number pairs, continuing the sequence at 19 after the feature
        /// tutorials.
        /// </summary>
        PvEStory01_02 = 19,
        PvEStory01_07 = 20,
        PvEStory02_01 = 21,
        PvEStory02_06 = 22,
        PvEStory02_07 = 23,
        PvEStory03_01 = 24,
        PvEStory03_06 = 25,
        PvEStory03_07 = 26,
        PvEStory04_01 = 27,
        PvEStory04_07 = 28,
        PvEStory05_01 = 29,
        PvEStory05_07 = 30,
        PvEStory06_01 = 31,
        PvEStory06_07 = 32
    }
}
