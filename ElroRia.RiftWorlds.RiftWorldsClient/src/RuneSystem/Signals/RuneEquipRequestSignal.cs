using ElroRia.RiftWorlds.Communication.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.Resource.Enums;

namespace ElroRia.RiftWorlds.RiftWorldsClient.RuneSystem.Signals
{
	/// <summary>
	/// Rune equip request carrying a long and an int.
	/// </summary>
	public class RuneEquipRequestSignal : Signal<long, int>
	{
	}
}
