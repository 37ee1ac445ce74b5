using ElroRia.RiftWorlds.Communication.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.WindowManager.Signals
{
	// ------------------------------------------------------------------------- //
	// our application uses Unitys event system //
	// therefore, the event system system needs to be disabled to prevent any user input //
	// ------------------------------------------------------------------------- //
	public class SetInteractiveSignal : Signal<bool, BlockingSources>
	{
	}
}
