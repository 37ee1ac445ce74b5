/*
 * Wraps an external marketing tracker: it exposes IsInitialized and Initialize, a user id setter,
 * and events for app launch (optionally with a deep link), login, registration, cart additions and
 * purchases.
 */
namespace ElroRia.RiftWorlds.RiftWorldsClient.Tracking.External
{
    public interface INanigansProvider
    {
        bool IsInitialized { get; }

        void Initialize();

        void SetUserId(string userId);
        void TrackAppLaunch();
        void TrackAppLaunch(string deepLink);
        void TrackUserLogin(string userId);
        void TrackUserRegistration(string userId);
        void TrackAddToCart(float value, string sku, double quantity);
        void TrackPurchase(float value, string sku, double quantity);
    }
}
