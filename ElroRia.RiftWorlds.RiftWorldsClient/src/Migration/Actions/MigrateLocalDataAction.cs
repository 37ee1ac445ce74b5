/*
 * Shifts the stored initial-tutorial step upward so old step numbers map onto the new numbering:
 * values at or past 14 go up by one, and values at or past 35 go up by three in total. Nothing is
 * written or logged when the key is absent.
 */
using ElroRia.RiftWorlds.GeneralUtilities.Logging;
using ElroRia.RiftWorlds.RiftWorldsClient.Persistence.Local.api;
using ElroRia.RiftWorlds.RiftWorldsClient.Tutorial.Enums;
using ElroRia.RiftWorlds.RiftWorldsClient.Tutorial.Model;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Migration.Actions
{
  internal abstract class MigrateLocalDataAction
  {
    internal abstract void Migrate(ILocalKeyValueStorageProvider provider);
  }

  internal class MigrateLocalDataActionV6 : MigrateLocalDataAction
  {
    private const int FormerResultGacha = 14;
    private const int FormerResultLevelUpGacha = 35;

    internal override void Migrate(ILocalKeyValueStorageProvider provider)
    {
      string key = TutorialModel.GetPreferenceKey(TutorialGroups.InitialTutorial);
      if (provider.HasKey(key))
        {
        int value = provider.GetInt(key, 0);
        int newValue = value;
        // Both checks test the original value, not the already shifted one, so 10 stays 10, 20
        // becomes 21 and 40 becomes 43.
        if (value >= FormerResultGacha)
        {
          newValue += 1;
        }
        if (value >= FormerResultLevelUpGacha)
        {
          newValue += 2;
        }
        provider.SetInt(key, newValue);
        Log.Info(LogCategory.Migration, 1, string.Format("Migrated tutorial step to V6 (Tutorial value: {0} is now: {1})", value, newValue));
      }
    }
  }
}
