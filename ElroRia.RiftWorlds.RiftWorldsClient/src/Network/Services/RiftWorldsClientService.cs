/*
 * Wraps a SocketConnection to the game server and turns its callbacks into this service's events.
 * Connect replaces any earlier connection and times the connect for TimeForLastConnection;
 * Disconnect unhooks and closes the connection and empties the inbox. Received messages are only
 * queued under a lock on the network thread. OnUpdate, called each frame, drains that queue and
 * raises MessageReceivedEvent on the calling thread. Connected, failed and lost events are raised
 * directly from the socket callbacks.
 */
using System.Collections.Generic;
using System.Diagnostics;
using Core.Net;
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.GeneralUtilities.Logging;
using ElroRia.RiftWorlds.RiftWorldsClient.UICommunication.Helpers;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Network.Services
{
    /// <summary>
    /// The TCP client of the game server. Connection events come from the network threads;
    /// received messages are queued there and raised from OnUpdate on the caller's thread.
    /// </summary>
    public class RiftWorldsClientService : BaseService
    {
        /// <summary>
        /// Null before the first Connect and after Disconnect; IsConnected treats null as not
        /// connected.
        /// </summary>
        private SocketConnection connection;

        /// <summary>
        /// Shared between the socket's receive callback and OnUpdate; every access holds
        /// receivedMessagesLock.
        /// </summary>
        private Queue<BinaryServerCommand> receivedMessages = new Queue<BinaryServerCommand>();
        private object receivedMessagesLock = new object();

        /// <summary>
        /// Reset and started in Connect, stopped in OnConnected; after a failed connect it keeps
        /// running until the next Connect resets it.
        /// </summary>
        private Stopwatch connectionTimer = new Stopwatch();

        public event OnConnectedHandler ConnectedEvent;
        public event OnConnectionLostHandler ConnectionLostEvent;
        public event OnConnectionFailedHandler ConnectionFailedEvent;
        public event OnMessageReceivedHandler MessageReceivedEvent;
        public event OnDisconnectedHandler DisconnectedEvent;

        /// <summary>
        /// The lock held while reconnecting; the connect handling clears it.
        /// </summary>
        public Lock Lock { get; set; }

        /// <summary>
        /// Seconds the last successful connect took.
        /// </summary>
        public float TimeForLastConnection { get; private set; }

        public bool IsConnected
        {
            get { return connection != null && connection.IsConnected; }
        }

        /// <summary>
        /// Drops any current connection quietly and starts a new one.
        /// </summary>
        public void Connect(string host, int port)
        {
            // Unhooks the old socket first so its late callbacks cannot reach this service, and
            // raises DisconnectedEvent if a connection was open.
            Disconnect();

            connection = new SocketConnection();
            // Handlers are hooked before connecting so that events raised during Connect are not
            // missed.
            connection.ConnectedEvent += OnConnected;
            connection.ConnectionFailedEvent += OnConnectionFailed;
            connection.ConnectionLostEvent += OnConnectionLost;
            connection.MessageReceivedEvent += OnMessageReceived;

            connectionTimer.Reset();
            connectionTimer.Start();
            connection.Connect(host, port);
        }

        /// <summary>
        /// Closing a connection raises DisconnectedEvent (not ConnectionLostEvent); messages not
        /// yet handed on are dropped.
        /// </summary>
        public void Disconnect()
        {
            if (connection != null)
            {
                // Unhooked before closing, so the close cannot come back through OnConnectionLost.
                connection.ConnectedEvent -= OnConnected;
                connection.ConnectionFailedEvent -= OnConnectionFailed;
                connection.ConnectionLostEvent -= OnConnectionLost;
                connection.MessageReceivedEvent -= OnMessageReceived;
                connection.Disconnect();
                connection = null;

                if (DisconnectedEvent != null)
                {
                    DisconnectedEvent();
                }
            }

            // Runs even when no connection was open, so each new connection starts with an empty
            // queue.
            lock (receivedMessagesLock)
            {
                receivedMessages.Clear();
            }
        }

        public void Request(int commandId, byte[] payload)
        {
            // A request made while disconnected is dropped after a warning, not queued, and the
            // caller gets no error.
            if (!IsConnected)
            {
                Log.Warning(LogCategory.NETWORKING, "Request " + commandId + " not sent: not connected");
                return;
            }

            connection.Send(new BinaryServerCommand(commandId, payload));
        }

        /// <summary>
        /// unscaledDelta is not used; the call only drains the queue.
        /// </summary>
        public void OnUpdate(float unscaledDelta)
        {
            while (true)
            {
                BinaryServerCommand message;
                // The lock covers only the dequeue, so handlers run without it and the network
                // thread can keep enqueuing. Messages that arrive during handling are still
                // handled in this same call.
                lock (receivedMessagesLock)
                {
                    if (receivedMessages.Count == 0)
                    {
                        return;
                    }
                    message = receivedMessages.Dequeue();
                }

                if (MessageReceivedEvent != null)
                {
                    MessageReceivedEvent(message);
                }
            }
        }

        private void OnConnected()
        {
            connectionTimer.Stop();
            // For example, a connect that took 250 ms stores 0.25.
            TimeForLastConnection = (float)connectionTimer.Elapsed.TotalSeconds;
            Log.Info(LogCategory.NETWORKING, "Connected in " + TimeForLastConnection + " s");

            if (ConnectedEvent != null)
            {
                ConnectedEvent();
            }
        }

        private void OnConnectionFailed(ConnectionError error)
        {
            Log.Warning(LogCategory.NETWORKING, "Connection failed: " + error.code + " " + error.message);

            if (ConnectionFailedEvent != null)
            {
                ConnectionFailedEvent(error);
            }
        }

        private void OnConnectionLost()
        {
            Log.Warning(LogCategory.NETWORKING, "Connection lost");

            if (ConnectionLostEvent != null)
            {
                ConnectionLostEvent();
            }
        }

        /// <summary>
        /// Runs on a network thread; it only enqueues, so message handlers never run on that
        /// thread.
        /// </summary>
        private void OnMessageReceived(BinaryServerCommand message)
        {
            lock (receivedMessagesLock)
            {
                receivedMessages.Enqueue(message);
            }
        }
    }
}
