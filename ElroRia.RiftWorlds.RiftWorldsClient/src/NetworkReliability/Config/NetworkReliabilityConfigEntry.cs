/*
 * Registers the network reliability feature: four signals are bound to their commands, three
 * models are registered, and connection state changes are mapped to commands for each application
 * state. The network status step reads the mapping model back from the registry, so the model
 * bindings must exist before it runs. Connected and Disconnected each get a command for each of
 * four application states.
 */
using ElroRia.RiftWorlds.Communication.Config;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.RiftWorldsClient.NetworkReliability.Commands;
using ElroRia.RiftWorlds.RiftWorldsClient.NetworkReliability.Commands.Cheats;
using ElroRia.RiftWorlds.RiftWorldsClient.NetworkReliability.Commands.Connect;
using ElroRia.RiftWorlds.RiftWorldsClient.NetworkReliability.Commands.Disconnect;
using ElroRia.RiftWorlds.RiftWorldsClient.NetworkReliability.Commands.RequestLifecycle;
using ElroRia.RiftWorlds.RiftWorldsClient.NetworkReliability.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.NetworkReliability.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.NetworkReliability.Signals.Cheat;
using ElroRia.RiftWorlds.RiftWorldsClient.NetworkReliability.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.Network.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.Application.Enum;
using ElroRia.RiftWorlds.RiftWorldsClient.Network.Enums;

namespace ElroRia.RiftWorlds.RiftWorldsClient.NetworkReliability.Config
{
	internal class NetworkReliabilityConfigEntry : GameConfigEntry
	{
		public override void SetupSignalCommandBindings()
		{
			// The succeeded, failed and enqueued signals carry the request id, the id plus an
			// error context, and the request itself.
			SignalRegistry<int>.Bind(new NetworkRequestSucceededSignal(), new NetworkRequestSucceededCommand());
			SignalRegistry<int, NetworkErrorContext>.Bind(new NetworkRequestFailedSignal(), new NetworkRequestFailedCommand());
			SignalRegistry<NetworkRequestVO>.Bind(new NetworkRequestEnqueuedSignal(), new NetworkRequestEnqueuedCommand());
			SignalRegistry.Bind(new DisableNetworkConnectionStatusCheckCheatSignal(), new DisableNetworkConnectionStatusCheckCheatCommand());
			// The connection state signal is taken from the registry instead of being newly
			// created, so the reaction command is bound to the instance the registry already
			// holds.
			NetworkConnectionStateUpdatedSignal networkConnectionStateUpdatedSignal = SignalRegistry<NetworkConnectionStates>.Get<NetworkConnectionStateUpdatedSignal>();
			SignalRegistry<NetworkConnectionStates>.Bind(networkConnectionStateUpdatedSignal, new ReactToNetworkConnectionStatusChangeCommand());
		}

		public override void SetupModelBindings()
		{
			// SetupNetworkStatusUpdateBindings reads back the connection state mapping model
			// registered here.
			ModelRegistry.Bind<NetworkConnectionStateCommandMappingModel>(new NetworkConnectionStateCommandMappingModel());
			ModelRegistry.Bind<ErrorPostActionModel>(new ErrorPostActionModel());
			ModelRegistry.Bind<CommandErrorPostActionModel>(new CommandErrorPostActionModel());
		}

		public override void SetupNetworkStatusUpdateBindings()
		{
			NetworkConnectionStateCommandMappingModel networkConnectionStateCommandMappingModel = ModelRegistry.Get<NetworkConnectionStateCommandMappingModel>();
			// Unknown and Initialization share OnConnectedOnInitializationCommand, each mapping
			// with its own new instance.
			networkConnectionStateCommandMappingModel.MapCommand(NetworkConnectionStates.Connected, ApplicationStates.Unknown, new OnConnectedOnInitializationCommand());
			networkConnectionStateCommandMappingModel.MapCommand(NetworkConnectionStates.Connected, ApplicationStates.Initialization, new OnConnectedOnInitializationCommand());
			networkConnectionStateCommandMappingModel.MapCommand(NetworkConnectionStates.Connected, ApplicationStates.Meta, new OnConnectedInMetaCommand());
			networkConnectionStateCommandMappingModel.MapCommand(NetworkConnectionStates.Connected, ApplicationStates.Fight, new OnConnectedInFightCommand());
			// The disconnect mappings mirror the connect ones: Unknown and Initialization share a
			// command type, while Meta and Fight each get their own.
			networkConnectionStateCommandMappingModel.MapCommand(NetworkConnectionStates.Disconnected, ApplicationStates.Unknown, new OnDisconnectedOnInitializationCommand());
			networkConnectionStateCommandMappingModel.MapCommand(NetworkConnectionStates.Disconnected, ApplicationStates.Initialization, new OnDisconnectedOnInitializationCommand());
			networkConnectionStateCommandMappingModel.MapCommand(NetworkConnectionStates.Disconnected, ApplicationStates.Meta, new OnDisconnectedInMetaCommand());
			networkConnectionStateCommandMappingModel.MapCommand(NetworkConnectionStates.Disconnected, ApplicationStates.Fight, new OnDisconnectedInFightCommand());
		}
	}
}
