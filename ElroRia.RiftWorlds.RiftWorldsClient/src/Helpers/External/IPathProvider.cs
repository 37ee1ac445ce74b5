/*
 * Read-only string paths for persistent data and for content.
 */
namespace ElroRia.RiftWorlds.RiftWorldsClient.Helpers.External
{
    public interface IPathProvider
    {
        #region '=== PROPERTIES ==='

        string PersistentDataPath { get;}

        string ContentPath { get;}

        #endregion
    }
}
