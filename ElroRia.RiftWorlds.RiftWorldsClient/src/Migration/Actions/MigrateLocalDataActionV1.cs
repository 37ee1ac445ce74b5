/*
 * Step that MigrateLocalDataService registers for target version 1; it leaves the key-value store
 * unchanged and only writes an info log entry.
 */
using ElroRia.RiftWorlds.GeneralUtilities.Logging;
using ElroRia.RiftWorlds.RiftWorldsClient.Persistence.Local.api;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Migration.Actions
{
    internal class MigrateLocalDataActionV1 : MigrateLocalDataAction
    {
        internal override void Migrate(ILocalKeyValueStorageProvider provider)
        {
            Log.Info(LogCategory.Local, 1, "Migrated V1 (does nothing)");
        }
    }
}
