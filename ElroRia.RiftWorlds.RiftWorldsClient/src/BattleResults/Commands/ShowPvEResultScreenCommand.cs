/*
 * Builds the data for the PvE result dialog from battle services and models, then requests a
 * switch to the world view scene carrying that data. Execute gathers XP gains, the win flag,
 * stars, reward and the leader hero through CreatePvEContext. It wraps the result in a context
 * naming the PvE result dialog and dispatches the scene-opening signal with it.
 */
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.GeneralUtilities.Helpers;
using ElroRia.RiftWorlds.RiftWorldsClient.BattleResults.Helpers.Context;
using ElroRia.RiftWorlds.RiftWorldsClient.BattleResults.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.Hero.Service;
using ElroRia.RiftWorlds.RiftWorldsClient.Team.Enums;
using ElroRia.RiftWorlds.RiftWorldsClient.Team.Service;
using ElroRia.RiftWorlds.RiftWorldsClient.UICommunication.WindowManager;
using ElroRia.RiftWorlds.RiftWorldsClient.WindowManager.Context;
using ElroRia.RiftWorlds.RiftWorldsClient.WindowManager.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.BattleResults.Commands
{
    /// <summary>
    /// Executes the transition to PvEResult screen
    /// </summary>
    class ShowPvEResultScreenCommand : Command
    {
        /// <summary>
        /// Main Execution Routine
        /// </summary>
        public override void Execute()
        {
            // Create the context
            var data = CreatePvEContext();

            // Create the transition context
            var transitionContext = new GoToDialogContext(DialogNames.PveResult, data);
            data.RequiresLoadingOverlay = false;

            // The scene argument is always the world view; which dialog appears there is named by
            // the transition context.
            SignalRegistry<SceneNames,TransitionContext>.Get<OpenSceneSignal>().Dispatch(SceneNames.WorldView, transitionContext);

        }
        
        /// <summary>
        /// Reads and creates battle results for PvE
        /// </summary>
        PvEResultScreenContext CreatePvEContext()
        {
            PvEResultScreenContext data = new PvEResultScreenContext();

            data.HeroXpGain = ServiceRegistry.Get<BattleResultsService>().CalculateXPGainList();
            
            var wonLastBattle = ServiceRegistry.Get<BattleService>().WonLastBattle;
            // Only a Team1 win counts as a player win, so Team2 or any other value leaves
            // HasPlayerWon false.
            data.HasPlayerWon = wonLastBattle == Teams.Team1;
            // Stars are all-or-nothing here: 3 for a win, 0 for a loss.
            data.Stars = data.HasPlayerWon ? 3 : 0;

            var battleModel = ModelRegistry.Get<BattleModel>();
            data.Reward = battleModel.Reward;

            var currentTeamId = ModelRegistry.Get<BattleModel>().PlayerTeamId;
            var currentTeam = ServiceRegistry.Get<TeamService>().GetCurrentPlayerTeam(currentTeamId);
            // The leader is looked up by the LeaderId of the team that the battle model records as
            // the player's.
            data.LeaderHero = ServiceRegistry.Get<HeroService>().GetCurrentPlayerHero(currentTeam.LeaderId);

            return data;
        }
    }
}
