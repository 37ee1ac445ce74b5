/*
 * Opens the connection to the game server. It puts up a visible interaction lock owned by the
 * network request system, reads the host and port from the server endpoint provider, reports the
 * Connecting state and asks RiftWorldsClientService to connect.
 */
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Config;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.GeneralUtilities.Logging;
using ElroRia.RiftWorlds.RiftWorldsClient.Network.Enums;
using ElroRia.RiftWorlds.RiftWorldsClient.Network.External;
using ElroRia.RiftWorlds.RiftWorldsClient.Network.Model.VO;
using ElroRia.RiftWorlds.RiftWorldsClient.Network.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.Network.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.UICommunication.InteractionLock;
using System.Collections.Generic;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Network.Commands
{
	class ConnectToServerCommand : GameInitEntry
	{
		override public void Execute()
		{
            InteractionLockService interactionLockService = Communication.ServiceRegistry.Get<InteractionLockService>();
            // The lock is added with no signal attached, unlike the initialization locks.
            interactionLockService.Add( LockTypes.Visible, LockOwners.NetworkRequestSystem, null );

            // The pair's key is the host and its value is the port, as they are used below.
            KeyValuePair<string, int> gameAddress = ExternalDependenciesRegistry.Get<IServerEndpointProvider>().GetGameAddress();

		    Log.Info( LogCategory.Network, "ConnectToServerCommand is being executed. Address: " + gameAddress.Key + ":" + gameAddress.Value );

			// Inform about current connection state and request connection
			UpdateNetworkConnectionStateSignal updateConnectionHandler = SignalRegistry<NetworkConnectionStates>.Get<UpdateNetworkConnectionStateSignal>();
			// Connecting is dispatched before Connect is called, so listeners see the state change
			// before any connection result.
			updateConnectionHandler.Dispatch( NetworkConnectionStates.Connecting );

			ServerInstanceVO server = new ServerInstanceVO();
			{
			    server.Host = gameAddress.Key;
			    server.Port = gameAddress.Value;
			}

			RiftWorldsClientService service = ServiceRegistry.Get<RiftWorldsClientService>();
			service.Connect( server.Host, server.Port );
		}
	}
}
