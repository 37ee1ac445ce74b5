/*
 * This signal carries which prime type was deactivated; each service dispatches it on expiry.
 */
using ElroRia.RiftWorlds.Communication.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.GlobalPrime.Enums;

namespace ElroRia.RiftWorlds.RiftWorldsClient.GlobalPrime.Signals.Flow
{
	public class PrimeDeactivatedSignal : Signal<PrimeTypes>
	{
	}
}
