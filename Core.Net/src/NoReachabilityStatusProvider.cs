/*
 * Provides a reachability provider that reports the internet as unreachable.
 */
namespace Core.Net {
	public class NoReachabilityStatusProvider : IReachabilityStatusProvider {
	    public NetworkReachabilityStatus InternetReachability {
			get {
                // Constant result; no network check is performed.
                return NetworkReachabilityStatus.NotReachable;
            }
        }
    }
}
