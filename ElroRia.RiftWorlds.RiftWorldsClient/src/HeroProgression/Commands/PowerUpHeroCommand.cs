/*
 * Checks whether a power-up of the target hero with the given food heroes may be sent. If the data
 * service allows the power-up and the current player can afford its cost, it dispatches the server
 * request signal. Otherwise it dispatches the not-enough-soft-currency signal for the hero upgrade
 * dialog. A disallowed power-up does nothing at all.
 */
using System.Collections.Generic;
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.RiftWorldsClient.HeroProgression.Server.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.HeroProgression.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.Resource.Enums;
using ElroRia.RiftWorlds.RiftWorldsClient.Shop.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.Shop.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.Shop.VOs;

namespace ElroRia.RiftWorlds.RiftWorldsClient.HeroProgression.Commands
{
	internal class PowerUpHeroCommand : Command<long, List<long>>
	{
		public override void Execute(long targetHeroId, List<long> foodHeroIds)
		{
			HeroProgressionDataService heroProgressionService = ServiceRegistry.Get<HeroProgressionDataService>();
			bool canPerformPowerup = heroProgressionService.CanPerformPowerup(targetHeroId, foodHeroIds.ToArray());
			if (canPerformPowerup)
			{
				// Unlike evolution, the power-up cost is computed from both the target hero and
				// the food heroes.
				CostVO costs = ServiceRegistry.Get<HeroProgressionDataService>().GetPowerUpCost(targetHeroId, foodHeroIds.ToArray());

				if (ServiceRegistry.Get<ShopService>().CanCurrentPlayerAffordPurchase(costs))
				{
					SignalRegistry<long, List<long>>.Get<PowerUpHeroRequestSignal>().Dispatch(targetHeroId, foodHeroIds);
				}
				else
				{
					// The shortage is always reported as soft currency.
					SignalRegistry<ResourceTypes , ShopSources>.Get<ShowNotEnoughCurrencySignal>().Dispatch(ResourceTypes.SoftCurrency, ShopSources.HeroUpgradeDialog);
				}
			}
		}
	}
}
