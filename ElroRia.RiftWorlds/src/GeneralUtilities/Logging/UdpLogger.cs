/*
 * Sends each log line as one UTF-8 datagram over IPv4, by default to the loopback address on port
 * 6001. The constructor opens the socket and fixes the destination. Send wraps the text in the
 * prefix and starts an asynchronous send that it doesn't wait on.
 */
using System;
using System.Text;
using System.Net;
using System.Net.Sockets;

namespace ElroRia.RiftWorlds.GeneralUtilities.Logging
{
    public class UdpLogger
    {
        private static readonly IPAddress defaultAddress = IPAddress.Loopback;
        private const Int32 defaultPort = 6001;

        private readonly IPEndPoint remoteEndpoint;
        private Socket udpSocket;

        private String prefix;

        public UdpLogger(String prefix) : this(prefix, defaultAddress, defaultPort)
        {

        }

        public UdpLogger(String prefix, IPAddress remoteAddress, Int32 remotePort)
        {
            this.prefix = prefix;
            this.remoteEndpoint = new IPEndPoint(remoteAddress, remotePort);
            // InterNetwork makes this an IPv4 socket, so the remote address has to be IPv4.
            this.udpSocket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
        }

        public void Send(string message)
        {
            StringBuilder sb = null;
            // A null prefix sends the text unchanged, while an empty one still gives '[] text'.
            // The capacity adds 3 for '[' and '] '.
            if (this.prefix != null) {
                sb = new StringBuilder(message.Length + this.prefix.Length + 3);
                sb.Append("[");
                sb.Append(this.prefix);
                sb.Append("] ");
                sb.Append(message);
            }

            byte[] sendBuffer = Encoding.UTF8.GetBytes(this.prefix == null ? message : sb.ToString());
            this.udpSocket.BeginSendTo(sendBuffer, 0, sendBuffer.Length, SocketFlags.None, remoteEndpoint, SendCallback, udpSocket);
        }

        private void SendCallback(IAsyncResult result)
        {
            Socket socket = (Socket)result.AsyncState;
        }
    }
}
