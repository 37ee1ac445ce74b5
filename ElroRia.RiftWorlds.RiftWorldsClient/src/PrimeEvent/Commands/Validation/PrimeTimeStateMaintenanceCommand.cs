using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.RiftWorldsClient.PrimeEvent.Signals.Flow;
using ElroRia.RiftWorlds.RiftWorldsClient.PrimeEvent.Enums;
using ElroRia.RiftWorlds.RiftWorldsClient.PrimeEvent.Service;

namespace ElroRia.RiftWorlds.RiftWorldsClient.PrimeEvent.Commands.Validation
{
    /// <summary>
    /// Maintains the prime time state.
    /// </summary>
    class PrimeTimeStateMaintenanceCommand : BasePrimeStateMaintenanceCommand
    {
        /// <summary>
        /// Executes the state validation for prime time state.
        /// </summary>
        protected override void MaintainState()
        {
            // Send the timer update to the UI
            PrimeTimeService primeService = Communication.ServiceRegistry.Get<PrimeTimeService>();
            // Only the UI countdown is pushed here; prime time has no purchase limit check, so it
            // ends only through timestamp expiry or an explicit Deactivate.
            SignalRegistry<PrimeTypes, float>.Get<PrimeTimerUpdatedSignal>().Dispatch(PrimeTypes.GlobalPrimeTime, primeService.SecondsRemaining());
        }
    }
}
