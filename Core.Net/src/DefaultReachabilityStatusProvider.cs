/*
 * Supplies a reachability provider that always reports the internet as not reachable.
 */
namespace Core.Net
{
    public class DefaultReachabilityStatusProvider : IReachabilityStatusProvider
    {
        public NetworkReachabilityStatus InternetReachability { get { return NetworkReachabilityStatus.NotReachable; } }
    }
}
