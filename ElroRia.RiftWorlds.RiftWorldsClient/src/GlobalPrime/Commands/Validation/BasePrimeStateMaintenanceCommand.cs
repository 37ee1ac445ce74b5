using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.RiftWorldsClient.GlobalPrime.Helpers;
using ElroRia.RiftWorlds.RiftWorldsClient.GlobalPrime.Service;

namespace ElroRia.RiftWorlds.RiftWorldsClient.GlobalPrime.Commands.Validation
{
    /// <summary>
    /// A common command that initializes a new timer for display and validates the prime's timestamp for display purpose only.
    /// Executed on each maintenance tick of the prime service.
    /// </summary>
    public abstract class BasePrimeStateMaintenanceCommand : Command<BasePrimeService>
    {
        /// <summary>
        /// Runs once per maintenance tick. The UI timer is renewed before the subclass step, so the
        /// remaining seconds it dispatches always come from a running timer.
        /// </summary>
        public sealed override void Execute(BasePrimeService primeService)
        {
            if (primeService.TimerForUI.IsValid() == false)
            {
                // The fake timestamp is capped at the real expiration, so a renewed countdown
                // never outlasts the offer.
                long fakeExpirationTimestamp = primeService.GetNextFakeExpirationTimestamp();
                primeService.TimerForUI = new ExpirableTimer(fakeExpirationTimestamp);
                primeService.TimerForUI.Activate();
            }

            MaintainState();
        }

        /// <summary>
        /// Runs after the UI timer has been made valid, once per tick.
        /// </summary>
        protected abstract void MaintainState();
    }
}
