using System.Net.Sockets;

namespace Core.Net
{
    /// <summary>
    /// Process-wide static fields with no locking; a change affects every connection that reads
    /// them afterwards, so set them before connecting.
    /// </summary>
    public class ConnectionSettings
    {
        public static int ConnectTimeout = 10000; // ms, 10 seconds default
        public static int PollTimeOut = 5000; // ms, 5 seconds default
        public static int SendTimeOut = 1000; // ms, 1 second default
        public static int ReceiveTimeOut = 1000; // ms, 1 second default
        public static int GetHostEntryTimeOut = 1000; // ms, 1 second default
        public static int DefaultBufferSize = 1024;
        /// <summary>
        /// Replaceable reachability check shared by all connections; assigning another provider
        /// swaps it globally.
        /// </summary>
        public static IReachabilityStatusProvider Reachability = new DefaultReachabilityStatusProvider();
    }
}
