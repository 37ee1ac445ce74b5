/*
 * A signal carrying the TicketVO to send, bound to RedeemHeroTicketRequestCommand, which builds
 * the server request.
 */
using ElroRia.RiftWorlds.Communication.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.Gacha.VOs;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Gacha.Signals.Server
{
  class RedeemHeroTicketRequestSignal : Signal<TicketVO>
  {
  }
}
