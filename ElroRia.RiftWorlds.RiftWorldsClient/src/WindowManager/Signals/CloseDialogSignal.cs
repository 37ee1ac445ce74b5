/*
 * Parameterless signal, so listeners receive no dialog data.
 */
using ElroRia.RiftWorlds.Communication.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.WindowManager.Signals
{
	public class CloseDialogSignal : Signal
	{

	}
}
