/*
 * Answers the hero upgrade screen's questions about the hero currently selected in
 * HeroProgressionModel, using its HeroToUpgrade id and its FoodHeroes list. Most methods read the
 * model and pass those values on to HeroProgressionDataService or HeroProgressionForecastService,
 * so the rules themselves live in those services. No state is kept here, so each answer reflects
 * whatever the model holds at the moment of the call. A HeroToUpgrade of -1 means no hero is
 * selected. Only IsCurrentHeroAtMaximum and IsHeroFromSameWorld check for it; the other methods
 * forward it as it is.
 */
using ElroRia.RiftWorlds.RiftWorldsClient.Hero.Balancing.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.Hero.Service;
using ElroRia.RiftWorlds.RiftWorldsClient.HeroProgression.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.HeroProgression.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.Shop.VOs;

using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Manage;

namespace ElroRia.RiftWorlds.RiftWorldsClient.HeroProgression.Services
{
    public class HeroProgressionService : BaseService
    {
        /// <summary>
        /// An upgrade counts as an evolution exactly when CanEvolveCurrentHero is true, so the two
        /// methods always agree.
        /// </summary>
        public bool IsCurrentUpgradeAnEvolution()
        {
            return CanEvolveCurrentHero();
        }

        /// <summary>
        /// True only when the star value equals MaxHeroStarValue and the level equals the maximum
        /// level for that star value. False when no hero is selected, and also false for a hero at
        /// its level cap but below the top star value.
        /// </summary>
        public bool IsCurrentHeroAtMaximum()
        {
            var heroService = ServiceRegistry.Get<HeroService>();
            var heroProgressionModel = ModelRegistry.Get<HeroProgressionModel>();
            HeroProgressionDataService heroProgressionDataService = ServiceRegistry.Get<HeroProgressionDataService>();
            if (heroProgressionModel.HeroToUpgrade == -1)
            {
                return false;
            }

            int maxStarValue = heroProgressionDataService.MaxHeroStarValue;
            int maxLevelAtMaxStarValue = heroProgressionDataService.GetMaxLevelForStarValue(maxStarValue);

            var targetHero = heroService.GetCurrentPlayerHero(heroProgressionModel.HeroToUpgrade);
            return targetHero.StarValue == maxStarValue && targetHero.Level == maxLevelAtMaxStarValue;
        }

        /// <summary>
        /// Once the target is at its absolute maximum, nothing can be used as food. Otherwise a
        /// hero is refused if it belongs to a team (a team id other than -1) or is marked as a
        /// favorite.
        /// </summary>
        public bool CanUseHeroAsFood(long heroId)
        {
            if (IsCurrentHeroAtMaximum())
            {
                return false;
            }

            var heroService = ServiceRegistry.Get<HeroService>();
            var heroModel = heroService.GetCurrentPlayerHero(heroId);
            bool inTeam = heroService.GetHeroTeamId(heroId) != -1;
            bool favorite = heroModel.Favorite;
            bool validToUpgrade = !inTeam && !favorite;

            // Only an evolution adds a star value rule, which requires the food to match the
            // target's star value. Example: evolving a 3-star target accepts only 3-star heroes
            // that are not in a team and not favorites. A power-up has no star value rule.
            if (IsCurrentUpgradeAnEvolution())
            {
                var heroProgressionModel = ModelRegistry.Get<HeroProgressionModel>();
                var heroToUpgrade = heroService.GetCurrentPlayerHero(heroProgressionModel.HeroToUpgrade);
                bool heroHasCorrectStarValue = heroModel.StarValue == heroToUpgrade.StarValue;

                validToUpgrade = validToUpgrade && heroHasCorrectStarValue;
            }

            return validToUpgrade;
        }

        /// <summary>
        /// Matches the world of the configuration given by configId against the target's world.
        /// This is the same comparison that earns the 1.5 times xp bonus in the power-up forecast.
        /// Returns false when no hero is selected.
        /// </summary>
        public bool IsHeroFromSameWorld(int configId)
        {
            var heroService = ServiceRegistry.Get<HeroService>();
            var heroProgressionModel = ModelRegistry.Get<HeroProgressionModel>();
            var heroConfigurationService = ServiceRegistry.Get<HeroConfigurationService>();

            if (heroProgressionModel.HeroToUpgrade == -1)
            {
                return false;
            }

            var targetHero = heroService.GetCurrentPlayerHero(heroProgressionModel.HeroToUpgrade);
            var targetHeroConfiguration = heroConfigurationService.GetCurrentPlayerHeroConfiguration(targetHero.Id);

            var heroConfiguration = heroConfigurationService.GetHeroConfiguration(configId);
            if (heroConfiguration.Balancing.World == targetHeroConfiguration.Balancing.World)
            {
                return true;
            }

            return false;
        }

        public HeroPowerUpForecastVO GetCurrentPowerUpForecast()
        {
            HeroProgressionModel heroProgressionModel = ModelRegistry.Get<HeroProgressionModel>();
            // FoodHeroes is passed as it is, -1 empty slots included; the forecast skips those
            // slots.
            return ServiceRegistry.Get<HeroProgressionForecastService>().GetHeroPowerUpForecast(heroProgressionModel.HeroToUpgrade, heroProgressionModel.FoodHeroes);
        }

        public HeroEvolutionForecastVO GetCurrentEvolutionForecast()
        {
            HeroProgressionModel heroProgressionModel = ModelRegistry.Get<HeroProgressionModel>();
            // Returns null whenever the forecast service finds no star value beyond the selected
            // hero's current one.
            return ServiceRegistry.Get<HeroProgressionForecastService>().GetHeroEvolutionForecast(heroProgressionModel.HeroToUpgrade);
        }

        public bool CanPowerupCurrentHero()
        {
            HeroProgressionModel heroProgressionModel = ModelRegistry.Get<HeroProgressionModel>();
            HeroProgressionDataService heroProgressionDataService = ServiceRegistry.Get<HeroProgressionDataService>();
            return heroProgressionDataService.CanHeroBePoweredUp(heroProgressionModel.HeroToUpgrade);
        }
        public bool CanEvolveCurrentHero()
        {
            HeroProgressionModel heroProgressionModel = ModelRegistry.Get<HeroProgressionModel>();
            HeroProgressionDataService heroProgressionDataService = ServiceRegistry.Get<HeroProgressionDataService>();
            return heroProgressionDataService.CanHeroBeEvolved(heroProgressionModel.HeroToUpgrade);
        }

        /// <summary>
        /// This method and the ones around it only read the model and pass the ids on; whether the
        /// action is allowed and what it costs are decided by HeroProgressionDataService.
        /// </summary>
        public bool CanPerformCurrentEvolution()
        {
            HeroProgressionModel heroProgressionModel = ModelRegistry.Get<HeroProgressionModel>();
            HeroProgressionDataService heroProgressionDataService = ServiceRegistry.Get<HeroProgressionDataService>();
            return heroProgressionDataService.CanPerformEvolution(heroProgressionModel.HeroToUpgrade,
                heroProgressionModel.FoodHeroes);
        }

        public bool CanPerformCurrentPowerup()
        {
            HeroProgressionModel heroProgressionModel = ModelRegistry.Get<HeroProgressionModel>();
            HeroProgressionDataService heroProgressionDataService = ServiceRegistry.Get<HeroProgressionDataService>();
            return heroProgressionDataService.CanPerformPowerup(heroProgressionModel.HeroToUpgrade,
                heroProgressionModel.FoodHeroes);
        }

        public CostVO GetCurrentEvolutionCost()
        {
            HeroProgressionModel heroProgressionModel = ModelRegistry.Get<HeroProgressionModel>();
            HeroProgressionDataService heroProgressionDataService = ServiceRegistry.Get<HeroProgressionDataService>();
            return heroProgressionDataService.GetEvolutionCost(heroProgressionModel.HeroToUpgrade);
        }

        public CostVO GetCurrentPowerupCost()
        {
            HeroProgressionModel heroProgressionModel = ModelRegistry.Get<HeroProgressionModel>();
            HeroProgressionDataService heroProgressionDataService = ServiceRegistry.Get<HeroProgressionDataService>();
            return heroProgressionDataService.GetPowerUpCost(heroProgressionModel.HeroToUpgrade,
                heroProgressionModel.FoodHeroes);
        }
    }
}
