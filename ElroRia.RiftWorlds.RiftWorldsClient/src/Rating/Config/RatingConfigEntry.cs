/*
 * Registers the rating feature with the game's registries. It binds two signal-to-command pairs,
 * one sending the rating-finished request and one postponing the rating. It also registers a bare
 * GameRatedResponseSignal, the server response mapping for SetRatingFinished,
 * RatingConditionsService and RatingModel.
 */
using Com.Elroria.Riftworlds.Protobuf;
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Config;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.RiftWorldsClient.Network.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.Rating.Model;
using ElroRia.RiftWorlds.Communication.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.Rating.Commands;
using ElroRia.RiftWorlds.RiftWorldsClient.Rating.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.Rating.Signals.Server;
using ElroRia.RiftWorlds.RiftWorldsClient.Rating.Commands.Server;
using ElroRia.RiftWorlds.RiftWorldsClient.Rating.Service;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Rating.Config
{
    internal class RatingConfigEntry : GameConfigEntry
    {
        public override void SetupSignalCommandBindings()
        {
            SignalRegistry.Bind(new SetGameRatedRequestSignal(), new SetGameRatedRequestCommand());
            SignalRegistry.Bind(new UpdateLastRatingPostponeSignal(), new UpdateLastRatingPostponeCommand());
            // This signal is bound without a command, so it only notifies listeners;
            // GameRatedResponseCommand is what dispatches it.
            SignalRegistry.Bind(new GameRatedResponseSignal());
        }

        public override void SetupServerCommandBindings()
        {
            ServerCommandModel commandModel = ModelRegistry.Get<ServerCommandModel>();
            // Replies to GameCommands.SetRatingFinished, the command that
            // SetGameRatedRequestCommand sends, are handled by GameRatedResponseCommand.
            commandModel.MapServerResponseCommand(GameCommands.SetRatingFinished, new GameRatedResponseCommand());
        }

        public override void SetupServicesBindings()
        {
            ServiceRegistry.Bind(new RatingConditionsService());
        }

        public override void SetupModelBindings()
        {
            // RatingModel's constructor fetches the key-value storage provider from
            // ExternalDependenciesRegistry, so that provider must be registered before this
            // binding runs.
            ModelRegistry.Bind<RatingModel>(new RatingModel());
        }
    }
}
