using System;
using System.Buffers.Binary;
using System.Net.Sockets;
using System.Threading;

namespace Core.Net
{
    /// <summary>
    /// One TCP connection carrying BinaryServerCommands; an instance connects once, so a reconnect
    /// uses a new instance. Events are raised on background threads: connected and failed on the
    /// connect thread, received and lost on the read thread. Disconnect raises no event.
    /// Frame (both directions): 4-byte big-endian command id, 4-byte big-endian payload length,
    /// then the payload; a negative or oversized length is a LEBAProtocolException.
    /// </summary>
    public class SocketConnection
    {
        public const int MaxPayloadLength = 16 * 1024 * 1024;

        private const int HeaderLength = 8;

        private Socket socket;
        private readonly object sendLock = new object();

        public event OnConnectedHandler ConnectedEvent;
        public event OnConnectionFailedHandler ConnectionFailedEvent;
        public event OnConnectionLostHandler ConnectionLostEvent;
        public event OnMessageReceivedHandler MessageReceivedEvent;

        // Read by the caller's thread and written by the connect and read threads.
        private volatile NetworkStatus status;

        public NetworkStatus Status
        {
            get { return status; }
        }

        public bool IsConnected
        {
            get { return Status == NetworkStatus.CONNECTED; }
        }

        public SocketConnection()
        {
            status = NetworkStatus.NONE;
        }

        /// <summary>
        /// Wraps an already connected socket, e.g. one accepted by a listener; Start begins
        /// reading once the handlers are attached.
        /// </summary>
        public SocketConnection(Socket connectedSocket)
        {
            socket = connectedSocket;
            ApplySettings();
            status = NetworkStatus.CONNECTED;
        }

        /// <summary>
        /// Returns at once; the attempt runs on a background thread and ends in ConnectedEvent or
        /// ConnectionFailedEvent. Reachability is not consulted.
        /// </summary>
        public void Connect(string host, int port)
        {
            if (string.IsNullOrEmpty(host) || port <= 0 || port > 65535)
            {
                status = NetworkStatus.DISCONNECTED;
                RaiseFailed(SocketConnectionErrors.INVALID_ENDPOINT, "Invalid endpoint " + host + ":" + port);
                return;
            }

            status = NetworkStatus.CONNECTING;
            socket = new Socket(SocketType.Stream, ProtocolType.Tcp);

            Thread connectThread = new Thread(() => ConnectAndRead(host, port));
            connectThread.IsBackground = true;
            connectThread.Start();
        }

        public void Start()
        {
            Thread readThread = new Thread(ReadLoop);
            readThread.IsBackground = true;
            readThread.Start();
        }

        /// <summary>
        /// Nothing is queued while not connected: the command is dropped. A failing send counts
        /// as a lost connection.
        /// </summary>
        public void Send(BinaryServerCommand command)
        {
            if (!IsConnected)
            {
                return;
            }

            byte[] payload = command.Payload ?? new byte[0];
            byte[] frame = new byte[HeaderLength + payload.Length];
            BinaryPrimitives.WriteInt32BigEndian(new Span<byte>(frame, 0, 4), command.CommandID);
            BinaryPrimitives.WriteInt32BigEndian(new Span<byte>(frame, 4, 4), payload.Length);
            Buffer.BlockCopy(payload, 0, frame, HeaderLength, payload.Length);

            try
            {
                lock (sendLock)
                {
                    int sent = 0;
                    while (sent < frame.Length)
                    {
                        sent += socket.Send(frame, sent, frame.Length - sent, SocketFlags.None);
                    }
                }
            }
            catch (Exception)
            {
                Lose();
            }
        }

        public void Disconnect()
        {
            status = NetworkStatus.DISCONNECTING;
            Close();
            status = NetworkStatus.DISCONNECTED;
        }

        private void ConnectAndRead(string host, int port)
        {
            try
            {
                IAsyncResult result = socket.BeginConnect(host, port, null, null);
                if (!result.AsyncWaitHandle.WaitOne(ConnectionSettings.ConnectTimeout))
                {
                    Close();
                    status = NetworkStatus.DISCONNECTED;
                    RaiseFailed(SocketConnectionErrors.TIME_OUT, "Connect timed out after " + ConnectionSettings.ConnectTimeout + " ms");
                    return;
                }
                socket.EndConnect(result);
            }
            catch (Exception e)
            {
                Close();
                // A Disconnect during the attempt is not a failure.
                if (Status == NetworkStatus.CONNECTING)
                {
                    status = NetworkStatus.DISCONNECTED;
                    RaiseFailed(SocketConnectionErrors.SOCKET_ERROR, e.Message);
                }
                return;
            }

            if (Status != NetworkStatus.CONNECTING)
            {
                Close();
                return;
            }

            ApplySettings();
            status = NetworkStatus.CONNECTED;
            if (ConnectedEvent != null)
            {
                ConnectedEvent();
            }

            ReadLoop();
        }

        private void ReadLoop()
        {
            byte[] header = new byte[HeaderLength];
            try
            {
                while (IsConnected)
                {
                    // Waits for the next frame in poll slices, so an idle connection does not run
                    // into the receive time-out.
                    if (!socket.Poll(ConnectionSettings.PollTimeOut * 1000, SelectMode.SelectRead))
                    {
                        continue;
                    }

                    if (!ReadFully(header, HeaderLength))
                    {
                        break;
                    }

                    int commandId = BinaryPrimitives.ReadInt32BigEndian(header);
                    int length = BinaryPrimitives.ReadInt32BigEndian(new ReadOnlySpan<byte>(header, 4, 4));
                    if (length < 0 || length > MaxPayloadLength)
                    {
                        throw new LEBAProtocolException("Invalid Message: payload length " + length + " for command " + commandId);
                    }

                    byte[] payload = new byte[length];
                    if (!ReadFully(payload, length))
                    {
                        break;
                    }

                    if (MessageReceivedEvent != null)
                    {
                        MessageReceivedEvent(new BinaryServerCommand(commandId, payload));
                    }
                }
            }
            catch (Exception)
            {
                // Socket errors, a socket closed by Disconnect and malformed frames all end here.
            }

            Lose();
        }

        /// <summary>
        /// False when the other side closed the connection.
        /// </summary>
        private bool ReadFully(byte[] buffer, int count)
        {
            int read = 0;
            while (read < count)
            {
                int received = socket.Receive(buffer, read, Math.Min(count - read, ConnectionSettings.DefaultBufferSize), SocketFlags.None);
                if (received == 0)
                {
                    return false;
                }
                read += received;
            }
            return true;
        }

        /// <summary>
        /// Reports the loss once, and only for a connection that was up and not being closed by
        /// Disconnect.
        /// </summary>
        private void Lose()
        {
            lock (sendLock)
            {
                if (Status != NetworkStatus.CONNECTED)
                {
                    return;
                }
                status = NetworkStatus.DISCONNECTED;
            }

            Close();
            if (ConnectionLostEvent != null)
            {
                ConnectionLostEvent();
            }
        }

        private void ApplySettings()
        {
            socket.SendTimeout = ConnectionSettings.SendTimeOut;
            socket.ReceiveTimeout = ConnectionSettings.ReceiveTimeOut;
        }

        private void Close()
        {
            Socket current = socket;
            if (current == null)
            {
                return;
            }

            try
            {
                if (current.Connected)
                {
                    current.Shutdown(SocketShutdown.Both);
                }
            }
            catch (Exception)
            {
            }
            current.Close();
        }

        private void RaiseFailed(SocketConnectionErrors code, string message)
        {
            if (ConnectionFailedEvent != null)
            {
                ConnectionFailedEvent(new ConnectionError(code, message));
            }
        }
    }
}
