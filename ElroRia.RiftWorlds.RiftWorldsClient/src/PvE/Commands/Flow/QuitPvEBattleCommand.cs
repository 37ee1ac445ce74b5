/*
 * Leaves a PvE battle and returns to the meta game. If a battle is running, it re-dispatches the
 * current PvE battle through SetPvEBattleSignal and stops the battle. It then sets the app state
 * to Meta, opens the GiantsKeep scene with a context targeting the PvE dialog, and clears the
 * battle log.
 */
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.GeneralUtilities.Helpers;
using ElroRia.RiftWorlds.RiftWorldsClient.Application.Enum;
using ElroRia.RiftWorlds.RiftWorldsClient.Application.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.BattleLog.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.PvE.Entities.api;
using ElroRia.RiftWorlds.RiftWorldsClient.PvE.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.PvE.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.WindowManager.Context;
using ElroRia.RiftWorlds.RiftWorldsClient.WindowManager.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.PvE.Commands.Flow
{
    internal class QuitPvEBattleCommand : Command
    {
        public override void Execute()
        {
            BattleModel battleModel = ModelRegistry.Get<BattleModel>();

            // Outside a battle, only the state change, the scene switch and the log clear happen.
            if (battleModel.IsInBattle)
            {
                PvEBattleModel pveBattleModel = ModelRegistry.Get<PvEBattleModel>();

                // A null current battle skips the re-selection, but the battle is still stopped.
                if (pveBattleModel.CurrentBattle != null)
                {
                    IPvEBattleEntity currentBattle = pveBattleModel.CurrentBattle;
                    SignalRegistry<IPvEBattleEntity>.Get<SetPvEBattleSignal>().Dispatch(currentBattle);
                }

                SignalRegistry.Get<StopBattleSignal>().Dispatch();
            }

            SignalRegistry<ApplicationStates>.Get<UpdateApplicationStateSignal>().Dispatch(ApplicationStates.Meta);

            GoToDialogContext context = new GoToDialogContext(DialogNames.PvEDialog, new ElroRia.RiftWorlds.RiftWorldsClient.UICommunication.WindowManager.TransitionContext(false));
            SignalRegistry<SceneNames, ElroRia.RiftWorlds.RiftWorldsClient.UICommunication.WindowManager.TransitionContext>.Get<OpenSceneSignal>().Dispatch(SceneNames.GiantsKeep, context);

            SignalRegistry.Get<ClearBattleLogSignal>().Dispatch();
        }
    }
}
