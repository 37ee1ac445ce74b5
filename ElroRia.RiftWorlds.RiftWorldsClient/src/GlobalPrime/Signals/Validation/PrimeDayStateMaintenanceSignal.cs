/*
 * Declares a signal whose dispatched payload is a BasePrimeService instance.
 */
using Core;
using ElroRia.RiftWorlds.Communication.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.GlobalPrime.Service;

namespace ElroRia.RiftWorlds.RiftWorldsClient.GlobalPrime.Signals.Validation
{
	public class PrimeDayStateMaintenanceSignal : Signal<BasePrimeService>
	{
	}
}
