/*
 * An IFacebookProvider that calls no outside service and only tracks initialized and logged-in
 * flags. Login reports success at once through FacebookLoginSuccessfulSignal, and the user id and
 * access token getters return empty strings.
 */
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.Communication.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.Facebook.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Facebook.External
{
    public class DummyFacebookProvider : ExternalService, IFacebookProvider
    {
        public bool IsInitialized { get; private set; }
        public bool IsLoggedIn { get; private set; }

        public void Initialize()
        {
            IsInitialized = true;
        }

        public void Login()
        {
            IsLoggedIn = true;
            var facebookLoginSuccessful = SignalRegistry.Get<FacebookLoginSuccessfulSignal>();
            facebookLoginSuccessful.Dispatch();
        }

        public void Logout()
        {
            IsLoggedIn = false;
        }

        public string GetUserId()
        {
            return "";
        }

        public string GetAccessToken()
        {
            return "";
        }
    }
}
