/*
 * Maps pairs of network connection state and application state to commands. Each pair owns one
 * TriggerNetworkConnectionChangeMappingsSignal, which is created on the first MapCommand and kept
 * in one of three dictionaries chosen by the network state. Commands mapped to the same pair
 * become listeners on that shared signal. Callers look up the signal for the current network state
 * and ApplicationStateModel through the public GetSignal, which redirects the Initialization
 * state.
 */
using System.Collections.Generic;
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.Communication.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.Application.Enum;
using ElroRia.RiftWorlds.RiftWorldsClient.NetworkReliability.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.Network.Enums;
using ElroRia.RiftWorlds.RiftWorldsClient.Application.Model;

namespace ElroRia.RiftWorlds.RiftWorldsClient.NetworkReliability.Model
{
    public class NetworkConnectionStateCommandMappingModel : BaseModel
    {
        /// <summary>
        /// Starts false; this class only stores the flag and never reads it.
        /// </summary>
        public bool IgnoreNetworkConnectionStateUpdates { get; internal set; }

        /// <summary>
        /// There is one table per handled network state (Connected, Disconnected, Connecting),
        /// keyed by application state, with the listening signal as the value.
        /// </summary>
        private Dictionary<ApplicationStates, TriggerNetworkConnectionChangeMappingsSignal> onConnectedCommandsMappings;
        private Dictionary<ApplicationStates, TriggerNetworkConnectionChangeMappingsSignal> onDisconnectedCommandsMappings;
        private Dictionary<ApplicationStates, TriggerNetworkConnectionChangeMappingsSignal> onConnectingCommandsMappings;

        public NetworkConnectionStateCommandMappingModel()
        {
            IgnoreNetworkConnectionStateUpdates = false;
            onConnectedCommandsMappings = new Dictionary<ApplicationStates, TriggerNetworkConnectionChangeMappingsSignal>();
            onDisconnectedCommandsMappings = new Dictionary<ApplicationStates, TriggerNetworkConnectionChangeMappingsSignal>();
            onConnectingCommandsMappings = new Dictionary<ApplicationStates, TriggerNetworkConnectionChangeMappingsSignal>();
        }

        public void MapCommand(NetworkConnectionStates networkState, ApplicationStates applicationState, Command command)
        {
            // Reuses an existing signal for this pair, so repeated calls add more listeners
            // instead of replacing earlier commands.
            var mapping = GetSignal(networkState, applicationState);
            if(mapping == null)
            {
                mapping = new TriggerNetworkConnectionChangeMappingsSignal();
                RegisterSignal(networkState, applicationState, mapping);
            }
            
            mapping.AddListener(command.Execute);
        }

        private TriggerNetworkConnectionChangeMappingsSignal GetSignal(NetworkConnectionStates networkState, ApplicationStates applicationState)
        {
            TriggerNetworkConnectionChangeMappingsSignal signal = null;

            // Only Connected, Disconnected and Connecting have tables; any other network state,
            // such as Unknown, falls through and the result stays null.
            switch (networkState)
            {
                case NetworkConnectionStates.Connected:
                    onConnectedCommandsMappings.TryGetValue(applicationState, out signal);
                    break;
                case NetworkConnectionStates.Disconnected:
                    onDisconnectedCommandsMappings.TryGetValue(applicationState, out signal);
                    break;
                case NetworkConnectionStates.Connecting:
                    onConnectingCommandsMappings.TryGetValue(applicationState, out signal);
                    break;
            }

            return signal;
        }

        public TriggerNetworkConnectionChangeMappingsSignal GetSignal(NetworkConnectionStates networkState, ApplicationStateModel applicationStateModel)
        {
            TriggerNetworkConnectionChangeMappingsSignal signal = null;
            // During Initialization the lookup uses the state the app came from, so that earlier
            // state's mappings keep applying; only a start from Unknown uses the Initialization
            // mappings. Example: previous state S, current Initialization and network Disconnected
            // give onDisconnectedCommandsMappings[S].
            if (applicationStateModel.ApplicationState == ApplicationStates.Initialization)
            {
                if (applicationStateModel.PrevApplicationState == ApplicationStates.Unknown)
                {
                    signal = this.GetSignal(networkState, ApplicationStates.Initialization);
                }
                else
                {
                    signal = this.GetSignal(networkState, applicationStateModel.PrevApplicationState);
                }
            }
            else
            {
                signal = this.GetSignal(networkState, applicationStateModel.ApplicationState);
            }

            // This is null when nothing is mapped for the chosen pair, so callers must check it
            // before use.
            return signal;
        }

        private void RegisterSignal(NetworkConnectionStates networkState, ApplicationStates applicationState, TriggerNetworkConnectionChangeMappingsSignal signal)
        {
            // Indexer assignment replaces any signal stored for the pair. Other network states
            // store nothing, so MapCommand with such a state attaches its listener to a signal
            // that no table keeps.
            switch (networkState)
            {
                case NetworkConnectionStates.Connected:
                    onConnectedCommandsMappings[applicationState] = signal;
                    break;
                case NetworkConnectionStates.Disconnected:
                    onDisconnectedCommandsMappings[applicationState] = signal;
                    break;
                case NetworkConnectionStates.Connecting:
                    onConnectingCommandsMappings[applicationState] = signal;
                    break;
            }
        }
    }
}
