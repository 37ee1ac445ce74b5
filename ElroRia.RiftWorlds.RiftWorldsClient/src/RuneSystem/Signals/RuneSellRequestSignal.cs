using ElroRia.RiftWorlds.Communication.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.Resource.Enums;

namespace ElroRia.RiftWorlds.RiftWorldsClient.RuneSystem.Signals
{
	/// <summary>
	/// Request to sell a rune, carrying two int arguments.
	/// </summary>
	public class RuneSellRequestSignal : Signal<int, int>
	{
	}
}
