/*
 * One method that returns the error message text as a string.
 */
namespace ElroRia.RiftWorlds.RiftWorldsClient.Network.Helpers
{
    public interface IErrorMessage
    {
        #region '=== PUBLIC METHODS ==='

        string GetMessage();

        #endregion
    }
}
