using ElroRia.RiftWorlds.RiftWorldsClient.General.Helpers.api;
using ElroRia.RiftWorlds.RiftWorldsClient.PrimeEvent.Service;
using ElroRia.RiftWorlds.Communication.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.PrimeEvent.Signals.Validation
{
	/// Signal fired to maintain the day state of any prime time or day.
	public class PrimeDayStateMaintenanceSignal : Signal<BasePrimeService> {}
	
	/// Signal fired to maintain the time state of any prime time or day.
	public class PrimeTimeStateMaintenanceSignal : Signal<BasePrimeService> {}
	
	/// <summary>
	/// Carries the expirable object whose timestamp should be checked; listeners receive it through
	/// the IExpirable contract only.
	/// </summary>
	internal class TimestampValidationSignal : Signal<IExpirable> {}
}
