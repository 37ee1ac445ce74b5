using ElroRia.RiftWorlds.Communication.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.RuneSystem.Signals
{
	/// <summary>
	/// Request to power up a rune, carrying int, long and bool arguments.
	/// </summary>
	public class RunePowerupRequestSignal : Signal<int, long, bool>
	{
	}
}
