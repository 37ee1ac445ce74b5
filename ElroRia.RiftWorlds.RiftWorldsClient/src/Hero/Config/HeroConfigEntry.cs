/*
 * Wires the hero feature into the game's config setup. It binds the commands for loading the
 * current player's heroes, requesting hero data and setting a favorite, plus notification-only
 * signals. It also binds the hero configuration and gameplay services, one shared HeroModel, and
 * reply handlers for GetHeroData and SetHeroAsFavorite. HeroDelta entity updates are routed to
 * their own command. Loading runs as a chain: GetCurrentPlayerHeroCollectionCommand, then
 * HeroDataRequestCommand, then the server, then HeroDataResponseCommand filling HeroModel, and
 * finally HeroDataReceivedSignal.
 */
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Config;
using ElroRia.RiftWorlds.Communication.Helpers;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.RiftWorldsClient.Balancing.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.EntitiesUpdate.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.Hero.Balancing.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.Hero.Commands;
using ElroRia.RiftWorlds.RiftWorldsClient.Hero.Commands.Server;
using ElroRia.RiftWorlds.RiftWorldsClient.Hero.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.Hero.Service;
using ElroRia.RiftWorlds.RiftWorldsClient.Hero.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.Hero.Signals.Server;
using ElroRia.RiftWorlds.RiftWorldsClient.Network.Model;
using Com.Elroria.Riftworlds.Protobuf;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Hero.Config
{
  class HeroConfigEntry : GameConfigEntry
  {
    public override void SetupSignalCommandBindings()
    {
      // This pair starts the hero-loading chain, and it has no payload because the command finds
      // the account itself.
      SignalRegistry.Bind(new GetCurrentPlayerHeroCollectionSignal(), new GetCurrentPlayerHeroCollectionCommand());

      // Takes the list of hero ids dispatched by GetCurrentPlayerHeroCollectionCommand and sends
      // it to the server.
      SignalRegistry<InternalList<long>>.Bind(new HeroDataRequestSignal(),
        new HeroDataRequestCommand());
      // This signal carries two values, a long and a bool, to HeroSetFavoriteRequestCommand.
      SignalRegistry<long, bool>.Bind(new HeroSetFavoriteRequestSignal(),
        new HeroSetFavoriteRequestCommand());
      // Bound without commands, these two signals only notify listeners; HeroDataReceivedSignal is
      // dispatched by HeroDataResponseCommand after the model is filled.
      SignalRegistry.Bind(new HeroSetFavoriteReceivedSignal());
      SignalRegistry.Bind(new HeroDataReceivedSignal());
      // Hero screens listen for a hero whose stats changed; HeroStatsService works stats out on
      // each call, so there is nothing to recompute.
      SignalRegistry<long>.Bind(new UpdateHeroStatsSignal());
    }

    public override void SetupConfigurationServiceBindings()
    {
      // These services are bound in a separate step from the gameplay services below.
      ServiceRegistry.Bind<HeroConfigurationService>(new HeroConfigurationService());
      ServiceRegistry.Bind<MoveSpeedConfigurationService>(new MoveSpeedConfigurationService());
    }

    public override void SetupServicesBindings()
    {
      ServiceRegistry.Bind<HeroService>(new HeroService());
      ServiceRegistry.Bind<HeroSortService>(new HeroSortService());
      ServiceRegistry.Bind<HeroAdapterService>(new HeroAdapterService());
      ServiceRegistry.Bind<HeroStatsService>(new HeroStatsService());
      ServiceRegistry.Bind<AttackSpeedService>(new AttackSpeedService());
    }

    public override void SetupModelBindings()
    {
      // The one HeroModel instance is shared, and HeroDataResponseCommand writes to it through
      // ModelRegistry.
      ModelRegistry.Bind<HeroModel>(new HeroModel());
    }

    public override void SetupServerCommandBindings()
    {
      var commandModel = ModelRegistry.Get<ServerCommandModel>();
      // The key is the same game command that HeroDataRequestCommand sends, so GetHeroData replies
      // reach HeroDataResponseCommand.
      commandModel.MapServerResponseCommand(GameCommands.GetHeroData, new HeroDataResponseCommand());
      commandModel.MapServerResponseCommand(GameCommands.SetHeroAsFavorite,
        new HeroSetFavoriteResponseCommand());
    }

    public override void SetupEntityUpdateBindings()
    {
      var entitiesUpdateModel = ModelRegistry.Get<EntitiesUpdateModel>();
      // Entity delta updates of type HeroDelta are handled by UpdateHeroEntitiesCommand.
      entitiesUpdateModel.MapEntityUpdateCommand(DeltaUpdateTypes.HeroDelta, new UpdateHeroEntitiesCommand());
    }
  }
}
