/*
 * One getter that returns the persistent directory path as a string.
 */
namespace ElroRia.RiftWorlds.RiftWorldsClient.FileIO.External
{
    public interface IFileProvider
    {
        #region '=== PUBLIC METHODS ==='

        string GetPersistentDirectory();
        #endregion
    }
}
