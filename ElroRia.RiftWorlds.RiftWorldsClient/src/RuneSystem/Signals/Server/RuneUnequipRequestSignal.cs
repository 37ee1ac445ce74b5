/*
 * Signal with a long and an int payload, in that order.
 */
using ElroRia.RiftWorlds.Communication.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.RuneSystem.Signals.Server
{
	internal class RuneUnequipRequestSignal : Signal<long, int>
	{
	}
}
