/*
 * Migration step V5 moves saved local values from their raw key names to the names that
 * PersistenceKeyHelper.GetFinalKey derives. Migrate switches direct key mode on, deletes two keys
 * outright, passes each known key to the typed helper (MigrateInt, MigrateString or MigrateBool)
 * that matches how it is stored, and then switches direct key mode off. Each helper copies the
 * value to the derived key and removes the raw one. A key that is absent is skipped.
 */
using ElroRia.RiftWorlds.GeneralUtilities.Logging;
using ElroRia.RiftWorlds.RiftWorldsClient.Persistence.Helpers;
using ElroRia.RiftWorlds.RiftWorldsClient.Persistence.Local.api;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Migration.Actions
{
    internal class MigrateLocalDataActionV5 : MigrateLocalDataAction
    {
        internal override void Migrate(ILocalKeyValueStorageProvider provider)
        {
            // Direct key mode is switched on before any key is touched and off only after the last
            // move, so every HasKey, Get, Set and Delete call in between runs in that mode. The
            // helpers compute each new name themselves with GetFinalKey.
            provider.SetDirectKeyMode(true);

            // These two keys are removed without being carried over, so their values are gone
            // after this step.
            provider.DeleteKey("localDataVersion");
            provider.DeleteKey("tutorial_NewRuneTeachingsTutorial_step");

            // Each helper copies through its own typed getter and setter, so the helper must match
            // the type the value was stored with. For example, languageSetting goes through
            // MigrateString even though the settings around it use MigrateInt.
            MigrateInt(provider, "progressServiceWorld");
            MigrateInt(provider, "progressServiceDifficulty");
            MigrateInt(provider, "SessionCount");
            MigrateInt(provider, "LastVersionDate");

            MigrateInt(provider, "soundEffectsSetting");
            MigrateInt(provider, "musicSetting");
            MigrateInt(provider, "notificationsSetting");
            MigrateString(provider, "languageSetting");
            MigrateInt(provider, "graphicsQualitySetting");

	        MigrateInt(provider, "tutorial_InitialTutorial_step");
            MigrateInt(provider, "tutorial_RuneTeachingsTutorial_step");
            MigrateInt(provider, "tutorial_MigratedRuneTeachingsTutorial_step");
            MigrateInt(provider, "tutorial_PvPTeachingsTutorial_step");
            MigrateInt(provider, "tutorial_DailyDungeonTutorial_step");
            MigrateInt(provider, "tutorial_UpgradeTeachingsTutorial_step");
            MigrateInt(provider, "tutorial_DropHeroReminderTutorial_step");
            MigrateInt(provider, "tutorial_AutoSkillTutorial_step");
            MigrateInt(provider, "tutorial_HeroMaxLevelTutorial_step");
            MigrateInt(provider, "tutorial_BattleLostTutorial_step");
            MigrateInt(provider, "tutorial_AdvancedDifficultyUnlockedTutorial_step");
            MigrateInt(provider, "tutorial_DownloadLastStepInPvPHomeScreen_step");
            MigrateInt(provider, "tutorial_DownloadLastStepInPvEResultScreen_step");
            MigrateInt(provider, "tutorial_HeroEvolutionTutorial_step");
            MigrateInt(provider, "tutorial_FacebookConnectTutorial_step");
            MigrateInt(provider, "tutorial_ChestTutorial_step");
            MigrateInt(provider, "tutorial_ManaTutorial_step");
            MigrateInt(provider, "tutorial_PlacementTutorial_step");
            MigrateInt(provider, "tutorial_PvEStory01_02_step");
            MigrateInt(provider, "tutorial_PvEStory01_07_step");
            MigrateInt(provider, "tutorial_PvEStory02_01_step");
            MigrateInt(provider, "tutorial_PvEStory02_06_step");
            MigrateInt(provider, "tutorial_PvEStory02_07_step");
            MigrateInt(provider, "tutorial_PvEStory03_01_step");
            MigrateInt(provider, "tutorial_PvEStory03_06_step");
            MigrateInt(provider, "tutorial_PvEStory03_07_step");
            MigrateInt(provider, "tutorial_PvEStory04_01_step");
            MigrateInt(provider, "tutorial_PvEStory04_07_step");
            MigrateInt(provider, "tutorial_PvEStory05_01_step");
            MigrateInt(provider, "tutorial_PvEStory05_07_step");

            // Account values, saved grid setups, AccountHash and nextRatingTimeStamp are carried
            // over as strings by the same copy-then-delete rule.
            MigrateString(provider, "accountName");
            MigrateString(provider, "accountPassword");
            MigrateString(provider, "accountEmail");
            MigrateString(provider, "accountAuthServiceType");
            MigrateString(provider, "SavedGridSetup1");
            MigrateString(provider, "SavedGridSetup2");
            MigrateString(provider, "SavedGridSetup3");
            MigrateString(provider, "SavedGridSetup4");
            MigrateString(provider, "AccountHash");
            MigrateString(provider, "nextRatingTimeStamp");

            // A key listed more than once is moved only on its first call. Later calls find the
            // raw key already deleted and do nothing.
            MigrateBool(provider, "AutoPlayActive");
            MigrateBool(provider, "FastModeActive");
            MigrateBool(provider, "heroSortModeAscendingDecendingString");
            MigrateBool(provider, "FastModeActive");

            MigrateString(provider, "BattleCameraMode");

            MigrateString(provider, "heroSortModeString");

            // Switched off only after every move, so storage access made after Migrate returns is
            // outside direct key mode.
            provider.SetDirectKeyMode(false);
            Log.Info(LogCategory.Persistence, 1, "Migrated local data to V5 (renamed all keys to be environment specific)");
        }

        /// <summary>
        /// Writes the value under GetFinalKey(key) before deleting the raw key, so the value exists
        /// under one of the two names at every step. HasKey guards the copy, so for a missing key
        /// nothing is written rather than string.Empty under the new name.
        /// </summary>
        private void MigrateString(ILocalKeyValueStorageProvider provider, string key)
        {
            if (provider.HasKey(key))
            {
                provider.SetString(PersistenceKeyHelper.GetFinalKey(key), provider.GetString(key, string.Empty));
                provider.DeleteKey(key);
            }
        }

        /// <summary>
        /// Same copy-then-delete order as MigrateString. For a missing key nothing is written, so
        /// no 0 appears under the derived name.
        /// </summary>
        private void MigrateInt(ILocalKeyValueStorageProvider provider, string key)
        {
            if (provider.HasKey(key))
            {
                provider.SetInt(PersistenceKeyHelper.GetFinalKey(key), provider.GetInt(key, 0));
                provider.DeleteKey(key);
            }
        }

        /// <summary>
        /// Same pattern for booleans. The default true passed to GetBool is never written for a
        /// missing key, because HasKey is checked first.
        /// </summary>
        private void MigrateBool(ILocalKeyValueStorageProvider provider, string key)
        {
            if (provider.HasKey(key))
            {
                provider.SetBool(PersistenceKeyHelper.GetFinalKey(key), provider.GetBool(key, true));
                provider.DeleteKey(key);
            }
        }
    }
}
