using Core.Net;
using ElroRia.RiftWorlds.Communication.Services;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Network.External
{
	/// <summary>
	/// Hands the network core's default reachability provider on as an external service.
	/// </summary>
	public class CoreReachabilityStatusProvider : ExternalService, IReachabilityStatusProvider
	{
		private readonly IReachabilityStatusProvider provider = new DefaultReachabilityStatusProvider();

		public NetworkReachabilityStatus InternetReachability
		{
			get { return provider.InternetReachability; }
		}
	}
}
