/*
 * Handles the server reply to a ticket redemption. It looks up the newly granted hero in
 * HeroService by the id in the response and broadcasts that HeroVO on
 * RedeemHeroTicketSuccessSignal.
 */
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.RiftWorldsClient.Gacha.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.Hero.Service;
using ElroRia.RiftWorlds.RiftWorldsClient.Hero.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.Network.Commands;
using Com.Elroria.Riftworlds.Protobuf.Entities;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Gacha.Commands.Server
{
  class RedeemHeroTicketResponseCommand : AGameServerMessageCommand<RedeemHeroGachaTicketResponse>
  {
    public override void HandleResponse()
    {
      var heroService = ServiceRegistry.Get<HeroService>();
      // The response carries only the new hero's id, so the full HeroVO is fetched from
      // HeroService.
      var heroVo = heroService.GetCurrentPlayerHero(MessageObject.NewHeroId.Value);

      SignalRegistry<HeroVO>.Get<RedeemHeroTicketSuccessSignal>().Dispatch(heroVo);
    }
  }
}
