/*
 * Holds the client's network connection state together with the state it replaced; both start as
 * Unknown.
 */
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.Communication.Model;
using ElroRia.RiftWorlds.GeneralUtilities.Logging;
using ElroRia.RiftWorlds.RiftWorldsClient.Network.Enums;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Network.Model
{
    public class NetworkConnectionStateModel : BaseModel
    {
        public NetworkConnectionStates PreviousState { get; private set; }
        private NetworkConnectionStates connectionState;

        public NetworkConnectionStates ConnectionState
        {
            get
            {
                return connectionState;
            }
            internal set
            {
                // Each set moves the old value into PreviousState, even when the new value is the
                // same, so setting Connected twice leaves both properties at Connected.
                PreviousState = connectionState;
                connectionState = value;
            }
        }

        public NetworkConnectionStateModel()
        {
            PreviousState = NetworkConnectionStates.Unknown;
            connectionState = NetworkConnectionStates.Unknown;
        }
    }
}
