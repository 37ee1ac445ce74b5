/*
 * Checks whether an evolution of the target hero with the given food heroes may be sent. If the
 * data service allows the evolution and the current player can afford its cost, it dispatches the
 * server request signal. Otherwise it dispatches the not-enough-soft-currency signal tagged with
 * the hero upgrade dialog as source. If the evolution itself is not allowed, nothing happens.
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
	internal class EvolveHeroCommand : Command<long, List<long>>
	{
		public override void Execute(long targetHeroId, List<long> foodHeroIds)
		{
			var heroProgressionService = ServiceRegistry.Get<HeroProgressionDataService>();
			// The list is copied to an array only because the data service takes arrays.
			bool canPerformEvolution = heroProgressionService.CanPerformEvolution(targetHeroId, foodHeroIds.ToArray());

			if (canPerformEvolution)
			{
				// The evolution cost depends only on the target hero, not on the food heroes.
				CostVO costs = ServiceRegistry.Get<HeroProgressionDataService>().GetEvolutionCost(targetHeroId);
				if (ServiceRegistry.Get<ShopService>().CanCurrentPlayerAffordPurchase(costs))
				{
					SignalRegistry<long, List<long>>.Get<EvolveHeroRequestSignal>().Dispatch(targetHeroId, foodHeroIds);
				}
				else
				{
					// Soft currency is always reported here, whatever resource the cost actually
					// contains.
					SignalRegistry<ResourceTypes, ShopSources>.Get<ShowNotEnoughCurrencySignal>().Dispatch(ResourceTypes.SoftCurrency, ShopSources.HeroUpgradeDialog);
				}
			}
		}
	}
}
