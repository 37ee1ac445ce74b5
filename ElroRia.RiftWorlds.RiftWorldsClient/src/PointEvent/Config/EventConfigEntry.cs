/*
 * Wires the point-event feature into the client's registries: signals to the commands they
 * trigger, the configuration service, the PointEventModel, the EventService and the handlers for
 * server responses. SetupConfigurationServiceBindings reads from ExternalDependenciesRegistry and
 * ServiceRegistry, so IPointEventConfigurationProvider and QuestConditionLocalizationService must
 * already be registered when it runs. SetupServerCommandBindings likewise needs a
 * ServerCommandModel in ModelRegistry. EventService, bound in SetupServicesBindings, later
 * resolves both PointEventModel and PointEventConfigurationService from the registries, so both
 * must be bound before it is used.
 */
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.Communication.Config;
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.RiftWorldsClient.PointEvent.Balancing.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.PointEvent.Commands;
using ElroRia.RiftWorlds.RiftWorldsClient.PointEvent.Commands.Flow;
using ElroRia.RiftWorlds.RiftWorldsClient.PointEvent.Commands.Server;
using ElroRia.RiftWorlds.RiftWorldsClient.PointEvent.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.PointEvent.Service;
using ElroRia.RiftWorlds.RiftWorldsClient.Network.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.PointEvent.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.PointEvent.Signals.Flow;
using ElroRia.RiftWorlds.RiftWorldsClient.PointEvent.Signals.Server;
using ElroRia.RiftWorlds.RiftWorldsClient.Reward.Balancing.Services;
using Com.Elroria.Riftworlds.Protobuf.Data.Gamedata;
using Com.Elroria.Riftworlds.Protobuf;
using ElroRia.RiftWorlds.RiftWorldsClient.PointEvent.Balancing.Services.External.api;
using ElroRia.RiftWorlds.RiftWorldsClient.Quest.Services;

namespace ElroRia.RiftWorlds.RiftWorldsClient.PointEvent.Config
{
    public class EventConfigEntry : GameConfigEntry
    {
        public override void SetupSignalCommandBindings()
        {
            // The generic arguments of each SignalRegistry call match the Signal<...> base type of
            // the signal being bound; here GetEventsSignal is Signal<GameEventTypes>.
            SignalRegistry<GameEventTypes>.Bind(new GetEventsSignal(),
                new GetEventsCommand());

            // Bound without a command, unlike the paired bindings around it.
            SignalRegistry<GameEventTypes>.Bind(new EventsUpdatedSignal());

            // Three type arguments because EventPointsUpdatedSignal is Signal<GameEventTypes, int,
            // int>.
            SignalRegistry<GameEventTypes, int, int>.Bind(new EventPointsUpdatedSignal(),
                new EventPointsUpdateCommand());

            // Parameterless signals go through the non-generic SignalRegistry.
            SignalRegistry.Bind(new CheckUserNameSetSignal(), new CheckUserNameSetCommand());

            SignalRegistry.Bind(new UpdatePointEventDataOnNameSetSignal(), new UpdatePointEventDataOnNameSetCommand());
            SignalRegistry<GameEventTypes, int>.Bind(new EventFinishedSignal());
            // Type arguments match EventTimerUpdatedSignal's Signal<GameEventTypes, int, float>
            // base.
            SignalRegistry<GameEventTypes, int, float>.Bind(new EventTimerUpdatedSignal());
            SignalRegistry<GameEventTypes>.Bind(new GetEventsRequestSignal(),
                new GetEventsRequestCommand());

            SignalRegistry<GameEventTypes>.Bind(new EventsDataLoadedSignal());
            
        }

        public override void SetupConfigurationServiceBindings()
        {
            IPointEventConfigurationProvider pointEventConfigurationProvider =
                ExternalDependenciesRegistry.Get<IPointEventConfigurationProvider>();

            QuestConditionLocalizationService questConditionLocalizationService =
                ServiceRegistry.Get<QuestConditionLocalizationService>();

            // The provider's configurations are fetched once, at binding time, and passed to the
            // service constructor together with the localization service.
            ServiceRegistry.Bind(new PointEventConfigurationService(
                questConditionLocalizationService, pointEventConfigurationProvider.GetPointEventConfigurations()));
        }

        public override void SetupModelBindings()
        {
            ModelRegistry.Bind<PointEventModel>(new PointEventModel());
        }

        public override void SetupServicesBindings()
        {
            ServiceRegistry.Bind(new EventService());
        }

        public override void SetupServerCommandBindings()
        {
            ServerCommandModel serverCommandModel = ModelRegistry.Get<ServerCommandModel>();

            // Each server command id gets its own response command; the two async ids are mapped
            // separately from the GetGameEvents reply.
            serverCommandModel.MapServerResponseCommand(GameCommands.GetGameEvents,
                new GetEventsResponseCommand());

            serverCommandModel.MapServerResponseCommand(GameCommands.AsyncGameEvents,
                new AsyncGetEventsResponseCommand());
            
            serverCommandModel.MapServerResponseCommand(GameCommands.ASyncPointEventUpdated,
                new AsyncPointEventUpdatedResponseCommand());
        }
    }
}
