using ElroRia.RiftWorlds.Communication.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.UICommunication.WindowManager;
using ElroRia.RiftWorlds.GeneralUtilities.Helpers;

namespace ElroRia.RiftWorlds.RiftWorldsClient.WindowManager.Signals
{
    /// <summary>
    /// [PARAMETERS]<br />
    /// - Type of popup enum
    /// - TransitionContext
    /// </summary>
	public class OpenPopupSignal : Signal<PopupNames, TransitionContext>
	{
	}
}
