// Stand-in for the Facebook SDK's sign-in (not the SDK): the engine-side Facebook provider with no SDK
// behind it. A log-in signs this device's made-up Facebook user in and hands out an access token for
// that user, the token the sign-in stand-in links to an account on /account/connect.
using System;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.Communication.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.Facebook.External;
using ElroRia.RiftWorlds.RiftWorldsClient.Facebook.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.Persistence.Local.api;

namespace FacebookStandIn
{
    public class StandInFacebookProvider : ExternalService, IFacebookProvider
    {
        private const string UserIdKey = "facebookUserId";

        public bool IsInitialized { get; private set; }

        public bool IsLoggedIn { get; private set; }

        public void Initialize()
        {
            IsInitialized = true;
        }

        /// <summary>
        /// The device keeps its Facebook user across starts, so a connected account logs in again.
        /// </summary>
        public void Login()
        {
            ILocalKeyValueStorageProvider storage = ExternalDependenciesRegistry.Get<ILocalKeyValueStorageProvider>();
            if (!storage.HasKey(UserIdKey))
            {
                storage.SetString(UserIdKey, Guid.NewGuid().ToString("N"));
                storage.Save();
            }

            IsLoggedIn = true;
            SignalRegistry.Get<FacebookLoginSuccessfulSignal>().Dispatch();
        }

        public void Logout()
        {
            IsLoggedIn = false;
        }

        /// <summary>
        /// Null while logged out.
        /// </summary>
        public string GetUserId()
        {
            return IsLoggedIn ? ExternalDependenciesRegistry.Get<ILocalKeyValueStorageProvider>().GetString(UserIdKey, null) : null;
        }

        public string GetAccessToken()
        {
            return IsLoggedIn ? "facebook-" + GetUserId() : null;
        }
    }
}
