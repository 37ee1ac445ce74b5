/*
 * A signal with no payload, so dispatching it only notifies its listeners.
 */
using ElroRia.RiftWorlds.Communication.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Gacha.Signals.Server
{
  class RedeemHeroTicketResponseSignal : Signal
  {
  }
}
