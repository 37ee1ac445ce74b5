/*
 * On each maintenance tick of the prime day service, this command broadcasts how many seconds are
 * left on the display timer. It then ends prime day once the received count reaches the buy
 * maximum in the configuration. The base command replaces an inactive display timer before this
 * hook runs.
 */
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.RiftWorldsClient.Balancing.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.Balancing.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.GlobalPrime.Enums;
using ElroRia.RiftWorlds.RiftWorldsClient.GlobalPrime.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.GlobalPrime.Service;
using ElroRia.RiftWorlds.RiftWorldsClient.GlobalPrime.Signals.Flow;
using ElroRia.RiftWorlds.RiftWorldsClient.GlobalPrime.VOs;

namespace ElroRia.RiftWorlds.RiftWorldsClient.GlobalPrime.Commands.Validation
{
    /// <summary>
    /// Executes prime day state maintenance for the PrimeDayService.
    /// </summary>
    public class PrimeDayStateMaintenanceCommand : BasePrimeStateMaintenanceCommand
    {
        protected override void MaintainState()
        {
            PrimeDayService primeService = ServiceRegistry.Get<PrimeDayService>();

            SignalRegistry<PrimeTypes, float>.Get<PrimeTimerUpdatedSignal>().Dispatch(PrimeTypes.GlobalPrimeDay, primeService.SecondsRemaining());

            PrimeDayModel primeModel = ModelRegistry.Get<PrimeDayModel>();
            PrimeDayInfoVO primeInfo = primeModel.PrimeDayInfo;
            PrimeDayConfigurationService primeDayConfigService = ServiceRegistry.Get<PrimeDayConfigurationService>();
            PrimeDayConfigurationVO config = primeDayConfigService.GetPrimeDayConfiguration(primeInfo.ConfigId);

            // The check uses greater-or-equal, so a count that went past the limit still
            // deactivates; for example, 3 received against a maximum of 2. Deactivate runs the
            // full expiry path, which stops the maintenance tick and dispatches the deactivated
            // signal.
            if (primeInfo.ReceivedCount >= config.MaximalBuyAmount)
            {
                ServiceRegistry.Get<PrimeDayService>().Deactivate();
            }
        }
    }
}
