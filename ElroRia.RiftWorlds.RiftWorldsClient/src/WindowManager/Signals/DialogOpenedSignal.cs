using ElroRia.RiftWorlds.Communication.Signals;
using ElroRia.RiftWorlds.GeneralUtilities.Helpers;

namespace ElroRia.RiftWorlds.RiftWorldsClient.WindowManager.Signals
{
	/// <summary>
	/// Triggered after a dialog is completely opend and transitions are done.
	/// </summary>
	public class DialogOpenedSignal : Signal<DialogNames>
	{
	}
}
