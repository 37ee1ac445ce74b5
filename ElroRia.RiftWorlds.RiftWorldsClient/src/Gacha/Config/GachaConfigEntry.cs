/*
 * Wires the gacha feature into the game's config setup, with each override filling one registry.
 * It binds the gacha configuration and gameplay services and the ticket-redeem signal with its
 * command. It binds the success signal that carries the granted hero. It also binds the server
 * request signal with its command and the reply handler keyed by the RedeemHeroGachaTicket game
 * command.
 */
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Config;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.RiftWorldsClient.Network.Model;
using Com.Elroria.Riftworlds.Protobuf;
using ElroRia.RiftWorlds.RiftWorldsClient.Gacha.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.Gacha.Signals.Server;
using ElroRia.RiftWorlds.RiftWorldsClient.Gacha.Commands;
using ElroRia.RiftWorlds.RiftWorldsClient.Gacha.Commands.Server;
using ElroRia.RiftWorlds.RiftWorldsClient.Gacha.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.Gacha.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.Hero.VOs;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Gacha.Config
{
  class GachaConfigEntry : GameConfigEntry
  {
    public override void SetupConfigurationServiceBindings()
    {
      ServiceRegistry.Bind<GachaConfigurationService>(new GachaConfigurationService());
    }

    public override void SetupServicesBindings()
    {
      ServiceRegistry.Bind<GachaService>(new GachaService());
    }

    public override void SetupSignalCommandBindings()
    {
      // Dispatching RedeemHeroTicketSignal with a TicketVO runs RedeemHeroTicketCommand.
      SignalRegistry<TicketVO>.Bind(new RedeemHeroTicketSignal(), new RedeemHeroTicketCommand());
      // Bound without a command, it only delivers the granted HeroVO to listeners when
      // RedeemHeroTicketResponseCommand dispatches it.
      SignalRegistry<HeroVO>.Bind(new RedeemHeroTicketSuccessSignal());
    }

    public override void SetupServerCommandBindings()
    {
      // Dispatching this signal with a TicketVO runs RedeemHeroTicketRequestCommand, which sends
      // the redemption to the server.
      SignalRegistry<TicketVO>.Bind(new RedeemHeroTicketRequestSignal(), new RedeemHeroTicketRequestCommand());
      var serverCommandModel = ModelRegistry.Get<ServerCommandModel>();
      // The key matches the game command sent by RedeemHeroTicketRequestCommand, so the server's
      // reply to a redemption reaches RedeemHeroTicketResponseCommand.
      serverCommandModel.MapServerResponseCommand(GameCommands.RedeemHeroGachaTicket, new RedeemHeroTicketResponseCommand());
    }
  }
}
