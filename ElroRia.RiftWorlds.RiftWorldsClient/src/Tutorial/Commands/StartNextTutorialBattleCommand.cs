/*
 * Starts the next configured tutorial battle: it checks that one exists, switches PvE progress to
 * the tutorial world and looks up the battle by id. It then hands the battle to the PvE flow
 * wrapped as a single-battle entity and starts it with the player's first team. A missing battle
 * or an empty team list logs an error and stops the command.
 */
using Com.Elroria.Riftworlds.Protobuf.Data.Gamedata;
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.GeneralUtilities.Logging;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Balancing.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.PvE.Entities.api;
using ElroRia.RiftWorlds.RiftWorldsClient.PvE.Entities.impl;
using ElroRia.RiftWorlds.RiftWorldsClient.PvE.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.PvE.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.PvE.Signals.Flow;
using ElroRia.RiftWorlds.RiftWorldsClient.Team.Service;
using ElroRia.RiftWorlds.RiftWorldsClient.Tutorial.Services;
using LogCategory = ElroRia.RiftWorlds.GeneralUtilities.Logging.LogCategory;
using LogHandle = Com.Elroria.Riftworlds.Protobuf.LogHandle;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Tutorial.Commands
{
    class StartNextTutorialBattleCommand : Command
    {
        public override void Execute()
        {
            TutorialConfigurationService tutorialConfigurationService = ServiceRegistry.Get<TutorialConfigurationService>();

            // With no next battle the command returns before changing anything, not even the
            // current world.
            if (!tutorialConfigurationService.HasNextTutorialBattle())
            {
                Log.Error(LogCategory.Tutorial, LogHandle.NoTutorialLevelAvailable, "No tutorial level available.");
                return;
            }

            ServiceRegistry.Get<PvEProgressService>().SetCurrentWorld(Worlds.Tutorial);

            // get tutorial battle
            int battleId = tutorialConfigurationService.GetNextTutorialBattleId();
            var battleEntity = ServiceRegistry.Get<BattleEntityService>().GetBattle(battleId);

            Log.Info(LogCategory.Tutorial, LogHandle.BattleTutorialDebug, "Tutorial Battle id: " + battleId);

            // set tutorial pve battle
            SignalRegistry<IPvEBattleEntity>.Get<SetPvEBattleSignal>().Dispatch(new SinglePvEBattleEntity(battleEntity));

            // The team check comes after the world and the battle are set, so an empty team list
            // leaves those changes in place but starts no battle.
            var teams = ServiceRegistry.Get<TeamService>().GetCurrentPlayerTeams();
            
            // Index 0 below is reached only when at least one team exists, and the first team in
            // the list is always the one used.
            if (teams.Count == 0)
            {
                Log.Error(LogCategory.Tutorial, LogHandle.NoTutorialLevelAvailable, "No team available.");
                return;
            }

            // start tutorial battle
            SignalRegistry<int>.Get<StartPvEBattleSignal>().Dispatch(teams[0].Id);
        }
    }
}
