using ElroRia.RiftWorlds.Communication.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.Resource.Enums;

namespace ElroRia.RiftWorlds.RiftWorldsClient.RuneSystem.Signals
{
	/// <summary>
	/// Rune unequip request carrying a long and an int.
	/// </summary>
	public class RuneUnequipRequestSignal : Signal<long, int>
	{
	}
}
