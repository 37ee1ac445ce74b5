/*
 * Builds the data for the PvP result dialog from the finished battle and asks the window manager
 * to open the PvP preparation scene with that dialog on top. Execute runs the flow.
 * CreatePvPContext reads the PvP runtime model, the PvP service and the battle results model, so
 * those must already hold the finished battle's outcome, result, leader and defeated heroes before
 * this command runs.
 */
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.GeneralUtilities.Helpers;
using ElroRia.RiftWorlds.RiftWorldsClient.BattleResults.Helpers.Context;
using ElroRia.RiftWorlds.RiftWorldsClient.BattleResults.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.PvP.Enums;
using ElroRia.RiftWorlds.RiftWorldsClient.PvP.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.PvP.Service;
using ElroRia.RiftWorlds.RiftWorldsClient.UICommunication.WindowManager;
using ElroRia.RiftWorlds.RiftWorldsClient.WindowManager.Context;
using ElroRia.RiftWorlds.RiftWorldsClient.WindowManager.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.BattleResults.Commands
{
    class ShowPvPResultScreenCommand : Command
    {
        #region Overrides of Command

        public override void Execute()
        {
            PvPResultScreenContext pvPContext = CreatePvPContext();
            GoToDialogContext dialogContext = new GoToDialogContext(DialogNames.PvPResultScreenDialog, pvPContext);
            // The overlay flag is set before the scene signal is dispatched, so the open request
            // goes out with the overlay switched off.
            pvPContext.RequiresLoadingOverlay = false;
            SignalRegistry<SceneNames, TransitionContext>.Get<OpenSceneSignal>().Dispatch(SceneNames.PvPPrepScreen, dialogContext);
        }

        private PvPResultScreenContext CreatePvPContext()
        {
            var context = new PvPResultScreenContext();

            var pvpModel = ModelRegistry.Get<PvPRuntimeModel>();
            bool hasWon = pvpModel.BattleOutcome == PvPBattleOutcomes.Won;
            context.HasPlayerWon = hasWon;
            // Stars are all or nothing: a win gives 3, and any other outcome, such as Quit, gives
            // 0.
            context.Stars = hasWon ? 3 : 0;
            context.Reward = pvpModel.BattleResult.Reward;

            context.LeaderHero = ServiceRegistry.Get<PvPService>().GetPlayerLeader();
            context.NewRank = pvpModel.BattleResult.CurrentPlayerRank;
            context.OldRank = pvpModel.BattleResult.PreviousPlayerRank;

            context.HeroesDefeated = ModelRegistry.Get<BattleResultsModel>().HeroesDefeated;

            return context;
        }

        #endregion
    }
}
