/*
 * Internal contract pairing a long ExpirationTimestamp with a bool IsValid check and a void
 * OnExpired method.
 */
namespace ElroRia.RiftWorlds.RiftWorldsClient.General.Helpers.api
{
    internal interface IExpirable
    {
        #region '=== PUBLIC METHODS ==='

        bool IsValid();

        #endregion

        #region '=== PROPERTIES ==='

        long ExpirationTimestamp { get; }

        void OnExpired();

        #endregion
    }
}
