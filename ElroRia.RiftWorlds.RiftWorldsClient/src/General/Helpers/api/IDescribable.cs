/*
 * Marks a type that exposes a read-only Description string.
 */
namespace ElroRia.RiftWorlds.RiftWorldsClient.General.Helpers.api
{
    public interface IDescribable
    {
        #region '=== PROPERTIES ==='

        string Description { get; }

        #endregion
    }
}
