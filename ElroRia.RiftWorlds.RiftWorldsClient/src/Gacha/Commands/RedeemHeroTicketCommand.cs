/*
 * Redeems a hero ticket only after a client-side affordability check. The summoning price for the
 * ticket's config id comes from the gacha configuration service, and the shop service checks it
 * against the current player's funds. If the player can pay, the ticket goes out on the redeem
 * request signal. Otherwise the not-enough-currency signal fires for soft currency, from the gacha
 * dialog.
 */
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.RiftWorldsClient.Gacha.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.Gacha.Signals.Server;
using ElroRia.RiftWorlds.RiftWorldsClient.Gacha.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.Resource.Enums;
using ElroRia.RiftWorlds.RiftWorldsClient.Shop.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.Shop.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.Shop.VOs;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Gacha.Commands
{
	internal class RedeemHeroTicketCommand : Command<TicketVO>
	{
		public override void Execute(TicketVO ticket)
		{
			CostVO summoningPrice = ServiceRegistry.Get<GachaConfigurationService>().GetSummoningPrice(ticket.ConfigId);
			if (ServiceRegistry.Get<ShopService>().CanCurrentPlayerAffordPurchase(summoningPrice))
			{
				SignalRegistry<TicketVO>.Get<RedeemHeroTicketRequestSignal>().Dispatch(ticket);
				return;
			}
			SignalRegistry<ResourceTypes, ShopSources>.Get<ShowNotEnoughCurrencySignal>().Dispatch(ResourceTypes.SoftCurrency, ShopSources.GachaDialog);
		}
	}
}
