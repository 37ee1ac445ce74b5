using ElroRia.RiftWorlds.Communication.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.Initialization.Enums;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Initialization.Signals
{
    /// <summary>
    /// Defines the signals involved with Initialization State lifecycle.
    /// </summary>
    public class UpdateInitializationStateSignal : Signal<InitializationStates>
    {
    }

	/// <summary>
	/// Raised when the initialization sequence completes, and directly in the fight state.
	/// </summary>
	public class OnInitializationSequenceCompleteSignal : Signal
	{
	}
	public class RunInitializationSequenceSignal : Signal
	{
	}
}
