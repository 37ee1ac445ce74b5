/*
 * Brings locally stored data up to the version the client expects. It reads the stored version
 * from the key-value store and infers one when none is stored. It then calls
 * MigrateLocalDataService once for each version above the stored one, up to the expected one, in
 * ascending order. A stored version newer than expected only produces a warning, and in every
 * branch the stored version is overwritten with the expected one at the end.
 */
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.GeneralUtilities.Logging;
using ElroRia.RiftWorlds.RiftWorldsClient.Persistence.Local.api;
using ElroRia.RiftWorlds.RiftWorldsClient.Migration.Services;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Migration.Commands
{
    internal class MigrateLocalDataCommand : Command
    {
        /// <summary>
        /// IncrementalMigration skips a version that has no registered step without any error, so
        /// raising this value needs a matching step in MigrateLocalDataService.
        /// </summary>
        private const int CurrentLocalDataVersion = 6;

        public override void Execute()
        {
            ILocalKeyValueStorageProvider kvStore = ExternalDependenciesRegistry.Get<ILocalKeyValueStorageProvider>();
            // A missing key reads as 0, which the branches below treat as unknown rather than as a
            // real version.
            int localDataVersion = kvStore.GetInt("localDataVersion", 0);

            // HACK workaround: some players did not receive the migration commit 94fbdcb8e8d389c7f69ed66ec9034d75a81aa318 with kvStore version 0
            if (localDataVersion == 0)
            {
                // check for direct keys, some versions <3 (incl. <=0.11.2) did not set a current local data version when connected
                kvStore.SetDirectKeyMode(true);

                // Finding AccountHash through direct-key lookup shows that earlier data exists, so
                // the version is taken as 4 and only steps 5 and 6 run.
                if (kvStore.HasKey("AccountHash"))
                {
                    Log.Info(LogCategory.Local, 3, "LocalDataVersion 0 and AccountHash found. Assume version 4.");
                    localDataVersion = 4;
                }

                // enabling direct key support takes every persists set request and writes it to the correct scope
                kvStore.SetDirectKeyMode(false);
            }

            // A value still at 0 means no earlier data was detected, so no step runs and the
            // current version is simply written.
            if (localDataVersion == 0)
            {
                Log.Info(LogCategory.Local, 3, "LocalDataVersion still 0. Assume new user, with up to date data.");
                localDataVersion = CurrentLocalDataVersion;
            }

            int expectedDataVersion = CurrentLocalDataVersion;

            Log.Info(LogCategory.Local, 3, "Checking migration. Current local data version: "
                                        + localDataVersion + ", expected: " + expectedDataVersion);

            if (localDataVersion < expectedDataVersion)
            {
                Log.Info(LogCategory.Local, 3, "Migrating local data from version "
                                            + localDataVersion + " to " + expectedDataVersion);

                MigrateLocalDataService migrateLocalDataService = ServiceRegistry.Get<MigrateLocalDataService>();

                // Example: with a stored version of 4 and an expected version of 6, this calls
                // IncrementalMigration(5) and then IncrementalMigration(6).
                for (; localDataVersion < expectedDataVersion; ++localDataVersion)
                {
                    migrateLocalDataService.IncrementalMigration(localDataVersion + 1, kvStore);
                }
            }
            else if (localDataVersion > expectedDataVersion)
            {
                Log.Warning(LogCategory.Local, 1, "Local save state data is newer than expected version. You may experience unexpected results! Recommend clearing your player prefs.");
            }

            // This also runs in the newer-than-expected branch, so a stored version of 7 is
            // written back as 6.
            kvStore.SetInt("localDataVersion", expectedDataVersion);
            Log.Info(LogCategory.Local, 3, "Local data migration completed. Current version: " + expectedDataVersion);
        }
    }
}
