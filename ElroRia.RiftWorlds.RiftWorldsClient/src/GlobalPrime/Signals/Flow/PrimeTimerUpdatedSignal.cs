/*
 * This signal carries a prime type and its display timer's remaining seconds on each maintenance
 * tick.
 */
using ElroRia.RiftWorlds.Communication.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.GlobalPrime.Enums;

namespace ElroRia.RiftWorlds.RiftWorldsClient.GlobalPrime.Signals.Flow
{
	public class PrimeTimerUpdatedSignal : Signal<PrimeTypes, float>
	{
	}
}
