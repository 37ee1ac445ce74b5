/*
 * Registers the UI communication signals and the interaction lock service with the global
 * registries when the game configuration sets up its bindings. Each signal is bound under the
 * registry whose generic arguments match its payload types, so a later Get must use those same
 * type arguments to find it.
 */
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Config;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.RiftWorldsClient.UICommunication.Enums;
using ElroRia.RiftWorlds.RiftWorldsClient.UICommunication.InteractionLock;
using ElroRia.RiftWorlds.RiftWorldsClient.UICommunication.LoadingOverlay.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.UICommunication.Popup.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.UICommunication.Popup.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.UICommunication.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.UICommunication.ToastPopup.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.UICommunication.ToastPopup.VOs;

namespace ElroRia.RiftWorlds.RiftWorldsClient.UICommunication.Config
{
	class UICommunicationConfigEntry : GameConfigEntry
	{
		public override void SetupSignalCommandBindings()
		{
            // general
	        SignalRegistry.Bind(new ForceCurrentScreenDataReloadSignal());
            
            // loading overlay
            SignalRegistry<bool, LoadingOverlayContext>.Bind(new ShowLoadingOverlaySignal());

            // popup
            SignalRegistry<PopupDataVO>.Bind(new ShowPopupSignal());

            // toast popup
            SignalRegistry<ToastPopupDataVO>.Bind(new ShowToastPopupSignal());
            
            // Bound under SignalRegistry<bool>, so callers must fetch it with that type argument.
            SignalRegistry<bool>.Bind(new ShowLoadingSceneOverlaySignal());
            
            SignalRegistry<float>.Bind(new UpdateSceneLoadingProgressSignal());
		}

		public override void SetupServicesBindings()
		{
            // CheckVersionCommand fetches this single instance from ServiceRegistry to add a lock
            // before it sends its request.
            ServiceRegistry.Bind(new InteractionLockService());
		}
	}
}
