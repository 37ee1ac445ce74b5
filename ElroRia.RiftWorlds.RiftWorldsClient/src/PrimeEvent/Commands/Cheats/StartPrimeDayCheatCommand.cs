/*
 * Stores the given prime day info in the PrimeDayModel, logs it and then dispatches
 * ActivatePrimeDaySignal.
 */
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.GeneralUtilities.Logging;
using ElroRia.RiftWorlds.RiftWorldsClient.PrimeEvent.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.PrimeEvent.Signals.Flow;
using ElroRia.RiftWorlds.RiftWorldsClient.PrimeEvent.VOs;

namespace ElroRia.RiftWorlds.RiftWorldsClient.PrimeEvent.Commands.Cheats
{
    internal class StartPrimeDayCheatCommand : Command<PrimeDayInfoVO>
    {
        // @unity param primeDay
        public override void Execute ( PrimeDayInfoVO primeDay )
        {
            PrimeDayModel model = ModelRegistry.Get<PrimeDayModel>();
            // The model is updated before the dispatch, so listeners of ActivatePrimeDaySignal
            // already see the new info.
            model.PrimeDayInfo = primeDay;

            // The concatenation uses the VO's ToString; a null VO adds nothing to the message.
            Log.Info( LogCategory.primeEvent, 3, "Started cheat prime day: " + primeDay );
            SignalRegistry.Get<ActivatePrimeDaySignal>().Dispatch();
        }
    }
}
