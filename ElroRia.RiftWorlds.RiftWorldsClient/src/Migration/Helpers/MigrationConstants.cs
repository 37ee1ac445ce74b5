/*
 * Internal constants pairing a preference key with an integer local data version.
 */
namespace ElroRia.RiftWorlds.RiftWorldsClient.Migration.Helpers
{
    internal static class MigrationConstants
    {
        internal const string LocalDataVersionPreferenceKey = "localDataVersion";
        internal const int LocalDataVersion = 6;
    }
}
