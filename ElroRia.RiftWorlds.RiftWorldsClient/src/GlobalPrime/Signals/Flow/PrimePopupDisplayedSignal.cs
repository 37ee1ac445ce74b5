/*
 * This signal carries the prime type whose popup was shown to its bound command.
 */
using ElroRia.RiftWorlds.Communication.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.GlobalPrime.Signals.Flow
{
	public class PrimePopupDisplayedSignal : Signal<Enums.PrimeTypes>
	{
	}
}
