using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.RiftWorldsClient.Hero.Service;
using ElroRia.RiftWorlds.RiftWorldsClient.HeroProgression.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.HeroProgression.Services;

namespace ElroRia.RiftWorlds.RiftWorldsClient.HeroProgression.Commands
{
	internal class SetUpgradeHeroCommand : Command<long>
	{
		public override void Execute(long heroId)
		{
			HeroProgressionModel model = ModelRegistry.Get<HeroProgressionModel>();
			var heroProgressionService = ServiceRegistry.Get<HeroProgressionDataService>();

			// If the new upgrade base-hero is different from the old one and the new one has a different upgrade type, clear
			// the whole food-hero list (because not all of the old food-heroes may be valid anymore)
			if (model.HeroToUpgrade != -1 && heroId != -1) 
			{
				bool oldCanBeEvolved = heroProgressionService.CanHeroBeEvolved(model.HeroToUpgrade);
				bool newCanBeEvolved = heroProgressionService.CanHeroBeEvolved(heroId);
				if (oldCanBeEvolved != newCanBeEvolved)
				{
					model.ClearFoodHeroes();
				}
			}

			// Ensure that the new upgrade hero is not currently set as a food hero (or any other hero)
			model.RemoveFoodHero(heroId);
			// Removal must come first so the upgrade hero never also occupies a food slot.
			model.SetUpgradeHero(heroId);
		}
	}
}
