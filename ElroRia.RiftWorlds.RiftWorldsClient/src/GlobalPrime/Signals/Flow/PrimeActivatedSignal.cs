/*
 * This signal carries which prime type was activated; it is bound with no command.
 */
using ElroRia.RiftWorlds.Communication.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.GlobalPrime.Enums;

namespace ElroRia.RiftWorlds.RiftWorldsClient.GlobalPrime.Signals.Flow
{
	public class PrimeActivatedSignal : Signal<PrimeTypes>
	{
	}
}
