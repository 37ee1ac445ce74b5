/*
 * Passes connection events from RiftWorldsClientService into the client's signal system. The
 * constructor subscribes three handlers. Each handler wraps its work in a delegate handed to
 * ThreadDispatcherService.DispatchOnMainThread, and that delegate looks up
 * UpdateNetworkConnectionStateSignal and dispatches a state. An established connection reports
 * Connected, while a lost connection and a failed one both report Disconnected, so listeners
 * cannot tell these two apart from the state alone.
 */
using System.Net.Sockets;
using Core.Net;
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.Communication.Services;
using ElroRia.RiftWorlds.GeneralUtilities;
using ElroRia.RiftWorlds.GeneralUtilities.Logging;
using ElroRia.RiftWorlds.RiftWorldsClient.Network.DebugServices;
using ElroRia.RiftWorlds.RiftWorldsClient.Network.Enums;
using ElroRia.RiftWorlds.RiftWorldsClient.Network.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.NetworkReliability;
using ElroRia.RiftWorlds.RiftWorldsClient.Network.Services;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Network.Services
{
	public class RiftWorldsClientServiceConnectionStatusAdapter : BaseService
	{
		public RiftWorldsClientServiceConnectionStatusAdapter(RiftWorldsClientService clientService)
		{
			clientService.ConnectedEvent += OnConnectionEstablished;
			clientService.ConnectionLostEvent += OnConnectionLost;
			clientService.ConnectionFailedEvent += OnConnectionFailed;
		}

		private void OnConnectionEstablished()
		{
			// The signal lookup and the dispatch sit inside the delegate, so they run when the
			// dispatcher executes it, not inside the event handler itself.
			ThreadDispatcherDelegate connectedDispatcher = () =>
			{
				UpdateNetworkConnectionStateSignal updateNetworkStateSignal = SignalRegistry<NetworkConnectionStates>.Get<UpdateNetworkConnectionStateSignal>();
				updateNetworkStateSignal.Dispatch(NetworkConnectionStates.Connected);
			};
			ServiceRegistry.Get<ThreadDispatcherService>().DispatchOnMainThread(connectedDispatcher);
		}

		private void OnConnectionLost()
		{
			ThreadDispatcherDelegate connectionLostDispatcher = () =>
			{
				UpdateNetworkConnectionStateSignal updateNetworkStateSignal = SignalRegistry<NetworkConnectionStates>.Get<UpdateNetworkConnectionStateSignal>();
				updateNetworkStateSignal.Dispatch(NetworkConnectionStates.Disconnected);
			};
			ServiceRegistry.Get<ThreadDispatcherService>().DispatchOnMainThread(connectionLostDispatcher);
		}

		private void OnConnectionFailed(ConnectionError error)
		{
			// The ConnectionError is not passed on; the result is the same Disconnected dispatch
			// as for a lost connection.
			ThreadDispatcherDelegate connectionFailedDispatcher = () =>
			{
				UpdateNetworkConnectionStateSignal updateNetworkStateSignal = SignalRegistry<NetworkConnectionStates>.Get<UpdateNetworkConnectionStateSignal>();
				updateNetworkStateSignal.Dispatch(NetworkConnectionStates.Disconnected);
			};
			ServiceRegistry.Get<ThreadDispatcherService>().DispatchOnMainThread(connectionFailedDispatcher);
		}
	}
}
