/*
 * Registers the news feature in the game's registries. It binds the configuration service built
 * from the external provider, signal-command pairs for showing news and for the cheats, a bare
 * update signal, the news model, and the server command for async news popups. The server binding
 * reads ServerCommandModel from ModelRegistry, so that model must already be bound when this runs.
 */
using Com.Elroria.Riftworlds.Protobuf;
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Config;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.Communication.Signals;
using ElroRia.RiftWorlds.Communication.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.Network.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.News.Balancing.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.News.Balancing.Services.External.api;
using ElroRia.RiftWorlds.RiftWorldsClient.News.Commands;
using ElroRia.RiftWorlds.RiftWorldsClient.News.Commands.Cheats;
using ElroRia.RiftWorlds.RiftWorldsClient.News.Commands.Server;
using ElroRia.RiftWorlds.RiftWorldsClient.News.Models;
using ElroRia.RiftWorlds.RiftWorldsClient.News.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.News.Signals.Cheats;

namespace ElroRia.RiftWorlds.RiftWorldsClient.News.Config
{
    internal class NewsConfigEntry : GameConfigEntry
    {
        public override void SetupConfigurationServiceBindings()
        {
            INewsConfigurationProvider configurationProvider = ExternalDependenciesRegistry.Get<INewsConfigurationProvider>();
            // Configurations are fetched once here, and the service keeps that dictionary for its
            // lifetime.
            ServiceRegistry.Bind<NewsConfigurationService>(new NewsConfigurationService(configurationProvider.GetNewsConfigurations()));
        }

        public override void SetupSignalCommandBindings()
        {
            SignalRegistry.Bind(new ShowNewsSignal(), new ShowNewsCommand());
            // Bound without a command; the news commands dispatch it for listeners to react to.
            SignalRegistry.Bind(new NewsUpdatedSignal());

            // Cheat Commands
            SignalRegistry<int>.Bind(new AddNewsCheatSignal(), new AddNewsCheatCommand());
            SignalRegistry.Bind(new ClearNewsCheatSignal(), new ClearNewsCheatCommand());
        }

        public override void SetupModelBindings()
        {
            ModelRegistry.Bind<NewsModel>(new NewsModel());
        }

        public override void SetupServerCommandBindings()
        {
            ServerCommandModel serverCommandModel = ModelRegistry.Get<ServerCommandModel>();
            // A single command instance is mapped, so it handles every AsyncNewsPopup response.
            serverCommandModel.MapServerResponseCommand(GameCommands.AsyncNewsPopup, new AsyncNewsResponseCommand());
        }
    }
}
