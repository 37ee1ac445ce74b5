/*
 * Wraps a socket error code and its message, which can then only be read through properties.
 */
namespace Core.Net
{
    public class ConnectionError
    {
        SocketConnectionErrors _code;
        string _message;

        public ConnectionError(
            SocketConnectionErrors code,
            string message
        )
        {
            _code = code;
            _message = message;
        }

        public string message { get { return _message; } }

        public SocketConnectionErrors code { get { return _code; } }

        /// <summary>
        /// Returns a new instance with the same code and message. The string is shared, since
        /// strings are immutable.
        /// </summary>
        public ConnectionError clone()
        {
            return new ConnectionError(_code, _message);
        }
    }
}
