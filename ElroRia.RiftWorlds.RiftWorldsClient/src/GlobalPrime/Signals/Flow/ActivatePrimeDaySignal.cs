/*
 * A payload-free signal, bound to the command that activates prime day.
 */
using ElroRia.RiftWorlds.Communication.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.GlobalPrime.Signals.Flow
{
	public class ActivatePrimeDaySignal : Signal
	{
	}
}
