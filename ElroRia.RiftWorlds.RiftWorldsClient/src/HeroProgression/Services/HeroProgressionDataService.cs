/*
 * Answers progression questions about the current player's heroes: level and star limits, XP
 * values, power-up and evolution costs, and whether either action is allowed. Balancing numbers
 * come from the injected configuration provider. Hero state is read fresh on each call from
 * HeroService in the ServiceRegistry. In the food-hero id arrays, -1 marks an empty slot and is
 * skipped. A target id of -1 makes the Can... checks return false.
 */
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.RiftWorldsClient.Balancing.Services.External.api;
using ElroRia.RiftWorlds.RiftWorldsClient.Hero.Service;
using ElroRia.RiftWorlds.RiftWorldsClient.HeroProgression.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.Resource.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.Shop.VOs;
// ReSharper disable CheckNamespace
namespace ElroRia.RiftWorlds.RiftWorldsClient.HeroProgression.Services
{
    // ReSharper restore CheckNamespace
    public class HeroProgressionDataService : BaseService
    {
        /// <summary>
        /// Set once through the internal constructor. Every balancing value in this class is read
        /// from it.
        /// </summary>
        private readonly IHeroProgressionConfigurationProvider balancingProvider;

        public int MaxHeroStarValue
        {
            get { return balancingProvider.GetMaxHeroStarLevel(); }
        }

        #region constructor

        internal HeroProgressionDataService(IHeroProgressionConfigurationProvider balancingProvider)
        {
            this.balancingProvider = balancingProvider;
        }

        #endregion

        public int GetPowerUpXpGain(int starValue, int level)
        {
            return balancingProvider.GetPowerUpXpGain(starValue, level);
        }

        public int GetMaxLevelForStarValue(int starValue)
        {
            return balancingProvider.GetMaximumLevel(starValue);
        }
        
        public int GetRequiredXP(int starValue, int level)
        {
            return balancingProvider.GetRequiredXp(starValue, level);
        }

        /// <summary>
        /// Sums, over the non-empty food slots, the provider's cost for the target's star paired
        /// with each food hero's star. The total is returned as soft currency. Example: target at
        /// star 3, food {-1, 7, 9}, provider gives 100 for each pairing. Slot -1 is skipped, so the
        /// cost is 200.
        /// </summary>
        internal CostVO GetPowerUpCost(long targetHeroId, long[] foodHeroIds)
        {
            var heroService = ServiceRegistry.Get<HeroService>();
            var targetHero = heroService.GetCurrentPlayerHero(targetHeroId);
            int targetStar = targetHero.StarValue;

            int neededXp = 0;
            for (int i = 0; i < foodHeroIds.Length; i++)
            {
                if (foodHeroIds[i] == -1) { continue; }
                var foodHero = heroService.GetCurrentPlayerHero(foodHeroIds[i]);
                int gainedXp = balancingProvider.GetPowerUpXpCost(targetStar, foodHero.StarValue);
                neededXp += gainedXp;
            }

            CostVO cost = new CostVO
            {
                Currency = new CurrencyVO{SoftCurrencyAmount = neededXp}
            };

            return cost;
        }

        /// <summary>
        /// Asks the provider for the cost of the next star. A hero at star 2 is priced at star 3.
        /// This method does not check whether the hero is already at the maximum star.
        /// </summary>
        internal CostVO GetEvolutionCost(long targetHeroId)
        {
            var nextStarValue = GetNextStarValueForHero(targetHeroId);
            var cost = balancingProvider.GetEvolutionCost(nextStarValue);   

            return cost;
        }

        /// <summary>
        /// Returns true only when the hero's level is below the maximum level for its current star
        /// value.
        /// </summary>
        internal bool CanHeroBePoweredUp(long targetHeroId)
        {
            if (targetHeroId == -1)
            {
                return false;
            }

            var heroService = ServiceRegistry.Get<HeroService>();
            var heroVO = heroService.GetCurrentPlayerHero(targetHeroId);

            if (heroVO.Level >= balancingProvider.GetMaximumLevel(heroVO.StarValue))
            {
                return false;
            }

            var starValue = heroVO.StarValue;
            var level = heroVO.Level;
            var maxLevel = balancingProvider.GetMaximumLevel(starValue);

            return level < maxLevel;
        }

        /// <summary>
        /// Evolution needs the star value to be below MaxHeroStarValue and the level to be exactly
        /// at the maximum for that star. Example: star 2 with maximum level 30 gives true at level
        /// 30 and false at level 29.
        /// </summary>
        internal bool CanHeroBeEvolved(long targetHeroId)
        {
            if (targetHeroId == -1)
            {
                return false;
            }

            var heroService = ServiceRegistry.Get<HeroService>();
            var heroVO = heroService.GetCurrentPlayerHero(targetHeroId);

            if (heroVO.StarValue >= MaxHeroStarValue)
            {
                return false;
            }

            var maxLevel = balancingProvider.GetMaximumLevel(heroVO.StarValue);
            return heroVO.Level == maxLevel;
        }

        /// <summary>
        /// Needs a hero that can be powered up, at least one non-empty food slot, and no food slot
        /// equal to the target. Example: target 5 with food {-1, 7} gives true, {5} gives false,
        /// and {-1, -1} gives false.
        /// </summary>
        internal bool CanPerformPowerup(long targetHeroId, long[] foodHeroIds)
        {
            if (!CanHeroBePoweredUp(targetHeroId))
            {
                return false;
            }

            int numFood = 0;
            for (int i = 0; i < foodHeroIds.Length; i++)
            {
                if (foodHeroIds[i] == -1)
                {
                    continue;

                }
                if (targetHeroId == foodHeroIds[i])
                {
                    return false;
                }
                numFood++;
            }

            return numFood > 0;
        }

        /// <summary>
        /// Needs a hero that can be evolved. Every non-empty food slot must have the target's star
        /// value, and the count of food heroes must equal that star value. Example: a star-3 target
        /// needs exactly three star-3 food heroes. Finding the target in the food, or a food hero
        /// with a different star, returns false at once.
        /// </summary>
        internal bool CanPerformEvolution(long targetHeroId, long[] foodHeroIds)
        {
            if (!CanHeroBeEvolved(targetHeroId))
            {
                return false;
            }

            var heroService = ServiceRegistry.Get<HeroService>();
            var targetHero = heroService.GetCurrentPlayerHero(targetHeroId);
            int targetStarValue = targetHero.StarValue;

            int numFood = 0;
            for (int i = 0; i < foodHeroIds.Length; i++)
            {
                if (foodHeroIds[i] == -1)
                {
                    continue;

                }
                if (targetHeroId == foodHeroIds[i])
                {
                    return false;
                }

                numFood++;

                var foodHero = heroService.GetCurrentPlayerHero(foodHeroIds[i]);
                if (foodHero.StarValue != targetStarValue)
                {
                    return false;
                }
            }

            return numFood == targetStarValue;
        }

        /// <summary>
        /// Unlike the other checks, this one treats a hero that is not found (null) as not at
        /// maximum level, rather than reading its fields.
        /// </summary>
        public bool IsHeroAtMaxLevel(long targetHeroId)
        {
            var heroVO = ServiceRegistry.Get<HeroService>().GetCurrentPlayerHero(targetHeroId);
            if (heroVO == null)
            {
                return false;
            }
            int maxLevel = balancingProvider.GetMaximumLevel(heroVO.StarValue);

            return heroVO.Level >= maxLevel;
        }

        #region helpers

        private int GetNextStarValueForHero(long targetHeroId)
        {
            var heroService = ServiceRegistry.Get<HeroService>();
            var heroVO = heroService.GetCurrentPlayerHero(targetHeroId);
            var currentStarValue = heroVO.StarValue;
            var nextStarValue = currentStarValue + 1;
            return nextStarValue;
        }

        #endregion
    }
}
