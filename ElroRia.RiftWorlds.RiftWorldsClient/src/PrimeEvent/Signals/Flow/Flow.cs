using ElroRia.RiftWorlds.RiftWorldsClient.PrimeEvent.Enums;
using ElroRia.RiftWorlds.Communication.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.PrimeEvent.Signals.Flow
{
	/// Signal fired when the prime time or day has expired and been deactivated
	public class PrimeDeactivatedSignal : Signal<PrimeTypes> {}
	
	/// Signal fired when the FunPopup for the active prime type has been displayed.
	public class PrimePopupDisplayedSignal : Signal<PrimeTypes> {}
	
	/// Signal fired when a prime type has been activated.
	public class PrimeActivatedSignal : Signal<PrimeTypes> {}
	
	/// Signal fired when a prime type timer is updated.
	public class PrimeTimerUpdatedSignal : Signal<PrimeTypes, float> {}
}
