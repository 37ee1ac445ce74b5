/*
 * Prepares state for entering the playground. It creates fake player data when no current player
 * data is available, and a fake team when no teams exist. Only after those dispatches does it set
 * PlaygroundModel.IsInPlayground.
 */
using System;
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.RiftWorldsClient.Player.Service;
using ElroRia.RiftWorlds.RiftWorldsClient.Player.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.Playground.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.Team.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.Team.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Playground.Commands
{
    class EnteredPlaygroundCommand : Command
    {
        public override void Execute()
        {
            if(!ServiceRegistry.Get<PlayerService>().IsCurrentPlayerDataAvailable())
            {
                SignalRegistry.Get<CreateFakePlayerDataSignal>().Dispatch();
            }

            TeamModel teamModel = ModelRegistry.Get<TeamModel>();
            // Only an empty team list triggers the fake team. Existing teams are kept as they are.
            if (teamModel.Teams.Count <= 0)
            {
                CreateFakeTeamSignal createFakeTeamSignal = SignalRegistry.Get<CreateFakeTeamSignal>();
                createFakeTeamSignal.Dispatch();
            }

            PlaygroundModel playgroundModel = ModelRegistry.Get<PlaygroundModel>();
            playgroundModel.IsInPlayground = true;
        }
    }
}
