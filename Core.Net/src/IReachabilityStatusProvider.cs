/*
 * Declares reachability values and the interface that reports them, along with socket error kinds,
 * connection states and the delegate signatures for connection and message events.
 */
namespace Core.Net
{
    public enum NetworkReachabilityStatus
    {
        /// <summary>
        /// As the first member, this is the value an unassigned status field holds.
        /// </summary>
        NotReachable,
        ReachableViaCarrierDataNetwork,
        ReachableViaLocalAreaNetwork,
        // Names used by code from other versions; an alias keeps the existing value.
        Modem = ReachableViaCarrierDataNetwork,
    }

    public interface IReachabilityStatusProvider
    {
        /// <summary>
        /// Read-only, so callers can query the status but cannot set it through this interface.
        /// </summary>
        NetworkReachabilityStatus InternetReachability { get; }
    }

	public enum SocketConnectionErrors
	{
		INVALID_ENDPOINT,
		SOCKET_ERROR,
		TIME_OUT,
		NO_INTERNET,
	}

	public enum NetworkStatus
	{
		/// <summary>
		/// Default value of an unassigned NetworkStatus field.
		/// </summary>
		NONE,
		CONNECTING,
		CONNECTED,
		DISCONNECTING,
		DISCONNECTED
	}

	public delegate void OnConnectedHandler();
	public delegate void OnDisconnectedHandler();
	public delegate void OnConnectionFailedHandler(ConnectionError error);
	public delegate void OnConnectionLostHandler();
public delegate void OnGetHostInfoSuccessHandler();
	public delegate void OnGetHostInfoFailedHandler(ConnectionError error);

	public delegate void OnMessageReceivedHandler(Core.Net.BinaryServerCommand msg);
	public delegate void OnUnsentMessagesHandler(System.Collections.Generic.Queue<BinaryServerCommand> unsentMessages);
}
