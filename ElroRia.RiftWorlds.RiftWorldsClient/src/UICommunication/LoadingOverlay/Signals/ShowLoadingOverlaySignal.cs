/*
 * Signal carrying a bool and a LoadingOverlayContext, bound under matching type arguments.
 */
using ElroRia.RiftWorlds.Communication.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.UICommunication.Enums;

namespace ElroRia.RiftWorlds.RiftWorldsClient.UICommunication.LoadingOverlay.Signals
{
	public class ShowLoadingOverlaySignal : Signal<bool, LoadingOverlayContext>
	{
	}
}
