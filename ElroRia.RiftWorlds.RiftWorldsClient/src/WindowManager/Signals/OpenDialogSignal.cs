using ElroRia.RiftWorlds.Communication.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.UICommunication.WindowManager;
using ElroRia.RiftWorlds.GeneralUtilities.Helpers;

namespace ElroRia.RiftWorlds.RiftWorldsClient.WindowManager.Signals
{
    /// <summary>
    /// Tells the WindowManager to navigate to a dialog and then calls the requested dialog transition method.
    /// </summary>
	public class OpenDialogSignal : Signal<DialogNames, TransitionContext>
	{
	}
}
