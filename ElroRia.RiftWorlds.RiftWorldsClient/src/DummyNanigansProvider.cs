/*
 * Implements the tracking provider interface with empty methods. It reports itself initialized at
 * once, and every tracking call, from user ids to purchases, is accepted and discarded.
 */
using ElroRia.RiftWorlds.RiftWorldsClient.Tracking.External;
using ElroRia.RiftWorlds.Communication.Services;

namespace ElroRia.RiftWorlds.RiftWorldsClient
{
	public class DummyNanigansProvider
		: ExternalService, INanigansProvider
	{
		public bool IsInitialized { get { return true; } }

		public void Initialize()
		{}

		public void SetUserId(string userId)
		{}

		public void TrackAppLaunch()
		{}

		public void TrackAppLaunch(string deepLink)
		{}

		public void TrackUserLogin(string userId)
		{}

		public void TrackUserRegistration(string userId)
		{}

		public void TrackAddToCart(float value, string sku, double quantity)
		{}

		public void TrackPurchase(float value, string sku, double quantity)
		{}
	}
}
