/*
 * A payload-free signal, bound to the command that activates prime time.
 */
using ElroRia.RiftWorlds.Communication.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.GlobalPrime.Signals.Flow
{
	public class ActivatePrimeTimeSignal : Signal
	{
	}
}
