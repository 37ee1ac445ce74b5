/*
 * Registers the playground feature. Each playground signal is bound to its command, together with
 * the team CreateFakeTeamSignal that EnteredPlaygroundCommand dispatches when no team exists. It
 * also binds a PlaygroundService and a PlaygroundModel. The server-command and entity-update
 * setups are left empty, so the playground adds no bindings there.
 */
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Config;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.RiftWorldsClient.Playground.Commands;
using ElroRia.RiftWorlds.RiftWorldsClient.Playground.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.Playground.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.Playground.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.Team.Commands;
using ElroRia.RiftWorlds.RiftWorldsClient.Team.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Playground.Config
{
    class PlaygroundConfigEntry : GameConfigEntry
    {
        public override void SetupSignalCommandBindings()
        {
            SignalRegistry.Bind(new GoToPlaygroundSignal(), new GoToPlaygroundCommand());
            SignalRegistry.Bind(new EnteredPlaygroundSignal(), new EnteredPlaygroundCommand());

            SignalRegistry.Bind(new StartPlaygroundBattleSignal(), new StartPlaygroundBattleCommand());
            SignalRegistry.Bind(new EnteredPlaygroundBattleSignal(), new EnteredPlaygroundBattleCommand());
            SignalRegistry.Bind(new RebuildLevelSignal(), new RebuildLevelCommand());
            
            // Bound here so that EnteredPlaygroundCommand can dispatch CreateFakeTeamSignal and
            // have it handled.
            SignalRegistry.Bind(new CreateFakeTeamSignal(), new CreateFakeTeamCommand());

            // This signal takes two int arguments, so it is bound through the two-parameter
            // registry.
            SignalRegistry<int, int>.Bind(new UpdatePlaygroundLevelSettingsSignal(), new UpdatePlaygroundLevelSettingsCommand());
        }

        public override void SetupServicesBindings()
        {
            ServiceRegistry.Bind(new PlaygroundService());
        }

        public override void SetupModelBindings()
        {
            // A single PlaygroundModel instance is registered. The playground commands read
            // CurrentConfiguration from it.
            ModelRegistry.Bind<PlaygroundModel>(new PlaygroundModel());
        }

        public override void SetupServerCommandBindings()
        {
        }

        public override void SetupEntityUpdateBindings()
        {
        }
    }
}
