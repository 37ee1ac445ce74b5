/*
 * Registers the hero progression feature with the client's registries. It binds signals to
 * commands, binds HeroProgressionModel and three services, and maps server reply codes to response
 * commands. The request commands send EvolveHero and PowerUpHero messages, and their replies are
 * routed back to EvolveHeroResponseCommand and PowerUpHeroResponseCommand. Those response commands
 * read HeroProgressionModel and dispatch HeroUpgradedSignal, so the model and that signal must
 * already be bound when a reply arrives.
 */
using System.Collections.Generic;
using ElroRia.RiftWorlds.RiftWorldsClient.Balancing.Services.External.api;
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.Communication.Config;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.RiftWorldsClient.HeroProgression.Commands;
using ElroRia.RiftWorlds.RiftWorldsClient.HeroProgression.Commands.Server;
using ElroRia.RiftWorlds.RiftWorldsClient.HeroProgression.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.HeroProgression.Server.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.HeroProgression.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.HeroProgression.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.Network.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.Network.MessageHandling.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.NetworkReliability.Enums;
using Com.Elroria.Riftworlds.Protobuf;

namespace ElroRia.RiftWorlds.RiftWorldsClient.HeroProgression.Config
{
    //Configures signal to command bindings for hero progression
    internal class HeroProgressionConfigEntry : GameConfigEntry
    {
        public override void SetupSignalCommandBindings()
        {
            // The signal's type arguments match the command's Execute parameters: a target hero id
            // and a list of food hero ids.
            SignalRegistry<long, List<long>>.Bind(new EvolveHeroRequestSignal(),
                            new EvolveHeroRequestCommand());

            SignalRegistry<long, List<long>>.Bind(new PowerUpHeroRequestSignal(),
                            new PowerUpHeroRequestCommand());


            // These carry the same long and List<long> payload as the request signals, but are
            // bound to separate commands.
            SignalRegistry<long, List<long>>.Bind(new EvolveHeroSignal(),
                new EvolveHeroCommand());
            SignalRegistry<long, List<long>>.Bind(new PowerUpHeroSignal(),
                new PowerUpHeroCommand());

            // Adding a food hero takes a hero id plus an int, while removing one takes only the
            // id.
            SignalRegistry<long, int>.Bind(new AddFoodHeroSignal(),
                new AddFoodHeroCommand());
            SignalRegistry<long>.Bind(new RemoveFoodHeroSignal(),
                new RemoveFoodHeroCommand());

            SignalRegistry<long>.Bind(new SetUpgradeHeroSignal(), new SetUpgradeHeroCommand());

            SignalRegistry.Bind(new PerformHeroUpgradeSignal(), new PerformHeroUpgradeCommand());

            SignalRegistry.Bind(new ClearFoodHeroesSignal(), new ClearFoodHeroesCommand());
            // HeroUpgradedSignal and HeroUpgradeStateChangedSignal are bound without a command, so
            // dispatching them runs no command from this entry.
            SignalRegistry.Bind(new HeroUpgradedSignal());

            SignalRegistry.Bind(new HeroUpgradeStateChangedSignal());
        }

        public override void SetupModelBindings()
        {
            ModelRegistry.Bind<HeroProgressionModel>(new HeroProgressionModel());
        }

        public override void SetupServicesBindings()
        {
            ServiceRegistry.Bind<HeroProgressionService>(new HeroProgressionService());

            // The configuration provider must already be in ExternalDependenciesRegistry before
            // this runs, because HeroProgressionDataService is built with it.
            IHeroProgressionConfigurationProvider heroProgressionConfigurationProvider = ExternalDependenciesRegistry.Get<IHeroProgressionConfigurationProvider>();
            ServiceRegistry.Bind<HeroProgressionDataService>(new HeroProgressionDataService(heroProgressionConfigurationProvider));
            ServiceRegistry.Bind<HeroProgressionForecastService>(new HeroProgressionForecastService());
        }

        public override void SetupServerCommandBindings()
        {
            //Mapping the various actions/context between FE and BE
            ServerCommandModel serverModel = ModelRegistry.Get<ServerCommandModel>();
            // These GameCommands values are the same ones the request commands dispatch, which
            // links each request to its reply handler.
            serverModel.MapServerResponseCommand(GameCommands.EvolveHero, new EvolveHeroResponseCommand());
            serverModel.MapServerResponseCommand(GameCommands.PowerUpHero, new PowerUpHeroResponseCommand());
        }
    }
}
