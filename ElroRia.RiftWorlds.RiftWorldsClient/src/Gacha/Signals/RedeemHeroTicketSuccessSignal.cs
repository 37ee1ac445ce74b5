/*
 * A signal carrying the HeroVO granted by a redemption, dispatched by
 * RedeemHeroTicketResponseCommand.
 */
using ElroRia.RiftWorlds.Communication.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.Hero.VOs;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Gacha.Signals
{
  public class RedeemHeroTicketSuccessSignal : Signal<HeroVO>
  {
  }
}
