/*
 * Reacts to losing the connection in a fight. It stops request processing with cancel-all and
 * cache-clear set, removes all interaction locks, disconnects the client, then shows a
 * connection-error popup on the main thread. Confirming the popup adds a visible lock and stores
 * it on the client service, where the reconnect path clears it. After retryInterval it sets the
 * app state to Fight and dispatches the connect signal.
 */
using System;
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.Communication.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.Application.Enum;
using ElroRia.RiftWorlds.RiftWorldsClient.Application.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.Network.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.Network.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.UICommunication.Popup.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.Time.Helpers;
using ElroRia.RiftWorlds.RiftWorldsClient.UICommunication.InteractionLock;

using PopupVO = ElroRia.RiftWorlds.RiftWorldsClient.UICommunication.Popup.VOs.PopupDataVO;

namespace ElroRia.RiftWorlds.RiftWorldsClient.NetworkReliability.Commands.Disconnect
{
    internal class OnDisconnectedInFightCommand : Command
    {
        /// <summary>
        /// Delay passed to TimedActionHelper.SystemActionIn before the reconnect is attempted.
        /// </summary>
        private float retryInterval = 1.0f;

        public override void Execute()
        {
            RequestService requestService = ServiceRegistry.Get<RequestService>();
            bool cancelAll = true;
            bool clearCache = true;
            requestService.StopProcessing(cancelAll, clearCache);

            InteractionLockService lockService = ServiceRegistry.Get<InteractionLockService>();
            lockService.RemoveAll();

            RiftWorldsClientService clientService = ServiceRegistry.Get<RiftWorldsClientService>();
            clientService.Disconnect();

            // Building and showing the popup is deferred to the main thread through
            // ThreadDispatcherService.
            ThreadDispatcherDelegate showErrorPopupDelegate = delegate ()
            {
                PopupVO popup = new PopupVO
                {
                    Title = "error_serverconnection_title",
                    Text = "error_serverconnection_message",
                    Action = () =>
                    {
                        ElroRia.RiftWorlds.RiftWorldsClient.UICommunication.Helpers.Lock l = lockService.Add(LockTypes.Visible, LockOwners.NetworkRequestSystem, null);
                        // Stored so OnConnectedInFightCommand can clear this lock once the
                        // connection is restored.
                        clientService.Lock = l;
                        TimedActionHelper.SystemActionIn(() =>
                        {
                            SignalRegistry<ApplicationStates>.Get<UpdateApplicationStateSignal>().Dispatch(ApplicationStates.Fight);
                            SignalRegistry.Get<ConnectToServerSignal>().Dispatch();
                        }, retryInterval);
                    }
                };
                ShowPopupSignal showPopupSignal = SignalRegistry<PopupVO>.Get<ShowPopupSignal>();
                // If no ShowPopupSignal is registered, no popup appears, so no reconnect is ever
                // scheduled from here.
                if (showPopupSignal != null)
                    showPopupSignal.Dispatch(popup);
            };
            
            ServiceRegistry.Get<ThreadDispatcherService>().DispatchOnMainThread(showErrorPopupDelegate);
        }
    }
}
