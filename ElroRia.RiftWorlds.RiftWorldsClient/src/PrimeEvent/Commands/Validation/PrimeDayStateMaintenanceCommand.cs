/*
 * Runs each time PrimeDayService dispatches its state maintenance signal. The base service does
 * that on its recurrent one-second maintain action, right after dispatching timestamp validation
 * for itself. The command first pushes the UI timer value, then ends the prime day early once the
 * configured buy limit is used up or no configuration exists for the model's config id.
 */
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.RiftWorldsClient.PrimeEvent.Balancing.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.PrimeEvent.Balancing.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.PrimeEvent.Enums;
using ElroRia.RiftWorlds.RiftWorldsClient.PrimeEvent.Signals.Flow;
using ElroRia.RiftWorlds.RiftWorldsClient.PrimeEvent.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.PrimeEvent.Service;
using ElroRia.RiftWorlds.RiftWorldsClient.PrimeEvent.VOs;

namespace ElroRia.RiftWorlds.RiftWorldsClient.PrimeEvent.Commands.Validation
{
    /// <summary>
    /// Maintains the prime day state.
    /// </summary>
    class PrimeDayStateMaintenanceCommand : BasePrimeStateMaintenanceCommand
    {
        /// <summary>
        /// Executes the state validation for prime day state.
        /// </summary>
        protected override void MaintainState()
        {
            // Send the timer update to the UI
            PrimeDayService primeService = Communication.ServiceRegistry.Get<PrimeDayService>();
            // SecondsRemaining reads the service's randomized UI timer, not the real expiration,
            // so listeners get a countdown of at most the drawn 10 to 25 minutes.
            SignalRegistry<PrimeTypes, float>.Get<PrimeTimerUpdatedSignal>().Dispatch(PrimeTypes.GlobalPrimeDay, primeService.SecondsRemaining());

            // Maintain the state
            PrimeDayModel model = ModelRegistry.Get<PrimeDayModel>();
            PrimeDayInfoVO info = model.PrimeDayInfo;

            PrimeDayConfigurationService configService = Communication.ServiceRegistry.Get<PrimeDayConfigurationService>();
            PrimeDayConfigurationVO config = configService.GetPrimeDayConfiguration(info.ConfigId);
            // With a MaximalBuyAmount of 3, a ReceivedCount of 3 deactivates the day; a missing
            // configuration deactivates it too.
            if (config == null || info.ReceivedCount >= config.MaximalBuyAmount)
            {
                // Deactivate goes through OnExpired, which removes the recurring maintain action,
                // so this command stops being triggered after the day is ended here.
                Communication.ServiceRegistry.Get<PrimeDayService>().Deactivate();
            }
        }
    }
}
