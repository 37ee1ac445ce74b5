/*
 * When starting a PvE battle fails, logs the failure and sets the shared BattleModel phase back to
 * BattlePhases.None; no other model is touched.
 */
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.Communication.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Model;
using ElroRia.RiftWorlds.GeneralUtilities.Logging;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Helpers;

namespace ElroRia.RiftWorlds.RiftWorldsClient.PvE.Commands.Server.ErrorHandling
{
    internal class StartPvEBattleErrorCommand : Command
    {
        public override void Execute()
        {
            Log.Info(LogCategory.PvE, 3, "Failed to start PvE battle. Resetting battle phase to None.");
            ModelRegistry.Get<BattleModel>().Phase = BattlePhases.None;
        }
    }
}
