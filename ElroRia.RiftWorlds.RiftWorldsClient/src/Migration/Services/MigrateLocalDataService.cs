/*
 * Maps each target data version from 1 to 6 to its migration action and runs the action for one
 * requested version. MigrateLocalDataCommand calls it once per version, in ascending order.
 */
using System.Collections.Generic;
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.RiftWorldsClient.Persistence.Local.api;
using ElroRia.RiftWorlds.RiftWorldsClient.Migration.Actions;
using ElroRia.RiftWorlds.GeneralUtilities.Logging;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Migration.Services
{
    internal class MigrateLocalDataService : BaseService
    {
        /// <summary>
        /// The key is the version a step migrates to, not the version it migrates from.
        /// </summary>
        private readonly Dictionary<int, MigrateLocalDataAction> migrationSteps;
        internal MigrateLocalDataService()
        {
            migrationSteps = new Dictionary<int, MigrateLocalDataAction>();
            migrationSteps[1] = new MigrateLocalDataActionV1();
            migrationSteps[2] = new MigrateLocalDataActionV2();
            migrationSteps[3] = new MigrateLocalDataActionV3();
            migrationSteps[4] = new MigrateLocalDataActionV4();
            migrationSteps[5] = new MigrateLocalDataActionV5();
            migrationSteps[6] = new MigrateLocalDataActionV6();
        }
        internal void IncrementalMigration(int toVersion, ILocalKeyValueStorageProvider keyValueStore)
        {
            MigrateLocalDataAction action;
            // A version with no registered step is ignored silently: nothing is logged and the
            // store is left as it is.
            if (migrationSteps.TryGetValue(toVersion, out action))
            {
                Log.Info(LogCategory.Local, 3, "Performing incremental migration to: " + toVersion);
                action.Migrate(keyValueStore);
            }
        }
    }
}
