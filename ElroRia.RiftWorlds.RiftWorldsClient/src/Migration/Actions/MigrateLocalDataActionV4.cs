/*
 * Local data migration step V4 that leaves storage untouched and only writes an info log; the
 * provider argument is not used.
 */
using ElroRia.RiftWorlds.GeneralUtilities.Logging;
using ElroRia.RiftWorlds.RiftWorldsClient.Persistence.Local.api;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Migration.Actions
{
    internal class MigrateLocalDataActionV4 : MigrateLocalDataAction
    {
        internal override void Migrate(ILocalKeyValueStorageProvider provider)
        {
            Log.Info(LogCategory.Persistence, 1, "Migrated V4 (does nothing)");
        }
    }
}
