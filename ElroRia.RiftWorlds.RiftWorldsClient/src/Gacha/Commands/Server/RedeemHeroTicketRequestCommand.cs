/*
 * Builds a request to redeem exactly one hero gacha ticket of the given ticket's config id, then
 * sends it through the shared server-message signal as a blocking request. The
 * RedeemHeroGachaTicket game command it uses is the same key that GachaConfigEntry maps to
 * RedeemHeroTicketResponseCommand, which handles the reply.
 */
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.Communication.Manage;
using Com.Elroria.Riftworlds.Protobuf;
using SilentOrbit.ProtocolBuffers;
using ElroRia.RiftWorlds.RiftWorldsClient.Network.MessageHandling.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.NetworkReliability.Enums;
using ElroRia.RiftWorlds.RiftWorldsClient.Gacha.VOs;
using Com.Elroria.Riftworlds.Protobuf.Data.Currencies;
using Com.Elroria.Riftworlds.Protobuf.Entities;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Gacha.Commands.Server
{
  class RedeemHeroTicketRequestCommand : Command<TicketVO>
  {
    public override void Execute(TicketVO ticket)
    {
      var ticketProto = new TicketProto();
      ticketProto.ConfigId = ticket.ConfigId;
      // The amount is fixed at 1 and ticket.Amount is ignored, so one call redeems a single ticket
      // even when the player holds several of that config.
      ticketProto.Amount = 1;
      var request = new RedeemHeroGachaTicketRequest {Tickets = ticketProto};

      var signal = SignalRegistry<GameCommands, IProtoBuf, NetworkRequestTypes>.Get<SendServerMessageSignal>();
      signal.Dispatch(GameCommands.RedeemHeroGachaTicket, request, NetworkRequestTypes.Blocking);
    }
  }
}
