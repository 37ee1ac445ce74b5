/*
 * A signal carrying a TicketVO, which GachaConfigEntry binds to RedeemHeroTicketCommand.
 */
using ElroRia.RiftWorlds.Communication.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.Gacha.VOs;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Gacha.Signals
{
  public class RedeemHeroTicketSignal : Signal<TicketVO>
  {
  }
}
