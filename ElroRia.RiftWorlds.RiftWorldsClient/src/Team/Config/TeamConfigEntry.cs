/*
 * Registers the team feature with the client registries: signals paired with the commands they
 * trigger, the two team services, the team model, server responses for team setup changes and team
 * data, and the team delta entity update.
 */
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Config;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.RiftWorldsClient.EntitiesUpdate.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.Network.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.Team.Commands;
using ElroRia.RiftWorlds.RiftWorldsClient.Team.Commands.Server;
using ElroRia.RiftWorlds.RiftWorldsClient.Team.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.Team.Service;
using ElroRia.RiftWorlds.RiftWorldsClient.Team.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.Team.Signals.Server;
using ElroRia.RiftWorlds.RiftWorldsClient.Team.VOs;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Team.Config
{
    internal class TeamConfigEntry : GameConfigEntry
    {
        public override void SetupSignalCommandBindings()
        {
            // Signals typed <int, long> carry a team id and a hero id, matching how
            // TeamPendingChangesService passes them.
            SignalRegistry<int, long>.Bind(new AssignHeroToTeamSignal(),
                new AssignHeroToTeamCommand());
            
            SignalRegistry<int, long>.Bind(new RemoveHeroFromTeamSignal(),
                new RemoveHeroFromTeamCommand());

            SignalRegistry.Bind(new CommitTeamChangesSignal(),
                new CommitTeamChangesCommand());

            // Signals bound without a command are only registered so that other code can get them
            // to listen or dispatch.
            SignalRegistry.Bind(new CommitTeamChangesSuccessSignal());
            
            SignalRegistry.Bind(new TeamDataRequestSignal(), 
                new TeamDataRequestCommand());
            SignalRegistry.Bind(new TeamDataReceivedSignal());
            
            SignalRegistry<int, long>.Bind(new TeamLeaderAssignedSignal());
        }

        public override void SetupServicesBindings()
        {
            // TeamService must be bound first, because the TeamPendingChangesService constructor
            // fetches it from ServiceRegistry.
            ServiceRegistry.Bind(new TeamService());
            ServiceRegistry.Bind(new TeamPendingChangesService());
        }

        public override void SetupModelBindings()
        {
            ModelRegistry.Bind(new TeamModel());
        }

        public override void SetupServerCommandBindings()
        {
            // ServerCommandModel is read from ModelRegistry, so its model binding has to exist
            // before this method runs.
            ServerCommandModel serverCommandModel = ModelRegistry.Get<ServerCommandModel>();
            serverCommandModel.MapServerResponseCommand(
                Com.Elroria.Riftworlds.Protobuf.GameCommands.ChangeTeamSetup, new ChangeTeamSetupResponseCommand());
            serverCommandModel.MapServerResponseCommand(
                Com.Elroria.Riftworlds.Protobuf.GameCommands.GetTeamData, new TeamDataResponseCommand());
            
            SignalRegistry<TeamVO>.Bind(new ChangeTeamSetupRequestSignal(),
                new ChangeTeamSetupRequestCommand());
        }
        
        public override void SetupEntityUpdateBindings()
        {
            EntitiesUpdateModel entitiesUpdateModel = ModelRegistry.Get<EntitiesUpdateModel>();
            // Team delta updates are handed to UpdateTeamEntitiesCommand through the entities
            // update model.
            entitiesUpdateModel.MapEntityUpdateCommand(Com.Elroria.Riftworlds.Protobuf.DeltaUpdateTypes.TeamDelta, new UpdateTeamEntitiesCommand());
        }
    }
}
