using ElroRia.RiftWorlds.Communication.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.RuneSystem.Signals
{
	/// <summary>
	/// Asks for rune data. It carries no arguments.
	/// </summary>
	public class RuneDataRequestSignal : Signal
	{
	}
}
