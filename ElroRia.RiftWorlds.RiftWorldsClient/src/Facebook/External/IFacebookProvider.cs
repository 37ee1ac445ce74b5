/*
 * Facebook session contract: initialization and login flags, void calls to initialize and to log
 * in and out, and string getters for user id and access token.
 */
namespace ElroRia.RiftWorlds.RiftWorldsClient.Facebook.External
{
    public interface IFacebookProvider
    {
        #region '=== PUBLIC METHODS ==='

        bool IsInitialized { get; }

        bool IsLoggedIn { get; }

        void Initialize();

        void Login();

        void Logout();

        string GetUserId();

        string GetAccessToken();

        #endregion
    }
}
