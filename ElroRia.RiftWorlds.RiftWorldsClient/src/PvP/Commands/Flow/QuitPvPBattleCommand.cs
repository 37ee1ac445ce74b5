/*
 * Records that the player quit the PvP battle, then asks for the battle to be finished.
 */
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.RiftWorldsClient.PvP.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.PvP.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.PvP.Signals.Server;
using ElroRia.RiftWorlds.RiftWorldsClient.PvP.Enums;

namespace ElroRia.RiftWorlds.RiftWorldsClient.PvP.Commands.Flow
{
    class QuitPvPBattleCommand : Command
    {
        #region Overrides of Command

        public override void Execute()
        {
            PvPRuntimeModel pvpModel = ModelRegistry.Get<PvPRuntimeModel>();
            // The outcome is set before the finish request, so whatever handles the request sees
            // Quit; the result screen, for example, gives 0 stars for it.
            pvpModel.BattleOutcome = PvPBattleOutcomes.Quit;

            SignalRegistry.Get<PvPFinishBattleRequestSignal>().Dispatch();
        }

        #endregion
    }
}
