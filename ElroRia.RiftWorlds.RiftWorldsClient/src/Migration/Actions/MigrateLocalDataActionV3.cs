/*
 * Step that MigrateLocalDataService registers for target version 3; it leaves the key-value store
 * unchanged and only writes an info log entry.
 */
using ElroRia.RiftWorlds.GeneralUtilities.Logging;
using ElroRia.RiftWorlds.RiftWorldsClient.Persistence.Local.api;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Migration.Actions
{
    internal class MigrateLocalDataActionV3 : MigrateLocalDataAction
    {
        internal override void Migrate(ILocalKeyValueStorageProvider provider)
        {
            Log.Info(LogCategory.Local, 1, "Migrated V3 (does nothing)");
        }
    }
}
