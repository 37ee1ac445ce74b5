using Com.Elroria.Riftworlds.Protobuf;
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Config;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.RiftWorldsClient.Network.Commands;
using ElroRia.RiftWorlds.RiftWorldsClient.Network.Enums;
using ElroRia.RiftWorlds.RiftWorldsClient.Network.MessageHandling.Commands;
using ElroRia.RiftWorlds.RiftWorldsClient.Network.MessageHandling.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.Network.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.Network.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.Network.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.NetworkReliability.Enums;
using ElroRia.RiftWorlds.RiftWorldsClient.Time.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.Time.Signals;
using SilentOrbit.ProtocolBuffers;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Network.Config
{
    /// <summary>
    /// Wires the game server connection: connection state signals, sending and routing of server
    /// messages, the per-frame network update, the command mapping model and the client services.
    /// Runs right after the time entry, whose signals and timed action service it uses.
    /// </summary>
    internal class NetworkConfigEntry : GameConfigEntry
    {
        public override void SetupSignalCommandBindings()
        {
            SignalRegistry.Bind(new ConnectToServerSignal(), new ConnectToServerCommand());
            SignalRegistry<NetworkConnectionStates>.Bind(new UpdateNetworkConnectionStateSignal(), new UpdateNetworkConnectionStateCommand());
            // Bound without a command; later entries fetch it and add theirs.
            SignalRegistry<NetworkConnectionStates>.Bind(new NetworkConnectionStateUpdatedSignal());

            SignalRegistry<GameCommands, IProtoBuf, NetworkRequestTypes>.Bind(new SendServerMessageSignal(), new SendServerMessageCommand());
            SignalRegistry<int, byte[]>.Bind(new RiftWorldsClientResponseSignal(), new RiftWorldsClientResponseCommand());

            // The time entry binds this signal without a command; the network update joins it.
            SystemDeltaUpdateSignal systemDeltaUpdateSignal = SignalRegistry<float, float>.Get<SystemDeltaUpdateSignal>();
            SignalRegistry<float, float>.Bind(systemDeltaUpdateSignal, new UpdateNetworkServiceCommand());
        }

        /// <summary>
        /// The command mapping model must be bound before any entry maps its server commands.
        /// </summary>
        public override void SetupModelBindings()
        {
            ModelRegistry.Bind(new NetworkConnectionStateModel());
            ModelRegistry.Bind(new ServerCommandModel());
        }

        /// <summary>
        /// Requests are not processed until the first connection is made.
        /// </summary>
        public override void SetupServicesBindings()
        {
            RiftWorldsClientService clientService = new RiftWorldsClientService();
            ServiceRegistry.Bind(clientService);
            RequestService requestService = new RequestService(clientService, ServiceRegistry.Get<TimedActionService>(), false);
            // Requests sent on a connection the client closes get no answer: they end with it,
            // auto-retry requests kept for the next connection.
            clientService.DisconnectedEvent += () => requestService.StopProcessing(true, true);
            ServiceRegistry.Bind(requestService);
            ServiceRegistry.Bind(new RiftWorldsClientServiceConnectionStatusAdapter(clientService));
        }
    }
}
