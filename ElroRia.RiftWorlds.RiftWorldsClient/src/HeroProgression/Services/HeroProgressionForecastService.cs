/*
 * Works out, without changing any hero, what an evolution or a power-up would produce for a player
 * hero. The evolution forecast moves the hero to the next star value, sets that star value's
 * maximum level, resets the level to 1 and clears xp, or returns null when there is no next star
 * value. The power-up forecast adds up xp from each food hero, with a bonus for food from the
 * target's world, then spends that xp level by level against the required xp until it runs out or
 * the star value's maximum level is reached. Both methods fetch their services from the registries
 * on each call and keep no state.
 */
using ElroRia.RiftWorlds.GeneralUtilities.Logging;

using ElroRia.RiftWorlds.RiftWorldsClient.Balancing.Services.External.api;
using ElroRia.RiftWorlds.RiftWorldsClient.Hero.Service;
using ElroRia.RiftWorlds.RiftWorldsClient.HeroProgression.VOs;

using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Manage;

namespace ElroRia.RiftWorlds.RiftWorldsClient.HeroProgression.Services
{
    public class HeroProgressionForecastService : BaseService
    {
        /// <summary>
        /// The check compares the next star value with MaxHeroStarValue, so a hero already at that
        /// value makes this return null after logging an error; callers must handle null.
        /// </summary>
        public HeroEvolutionForecastVO GetHeroEvolutionForecast(long targetHeroId)
        {
            HeroProgressionDataService heroProgressionDataService = ServiceRegistry.Get<HeroProgressionDataService>();
            HeroEvolutionForecastVO result = new HeroEvolutionForecastVO();

            result.HeroId = targetHeroId;
            var targetHero = ServiceRegistry.Get<HeroService>().GetCurrentPlayerHero(targetHeroId);
            int currentStarValue = targetHero.StarValue;
            var heroConfigurationProvider = ExternalDependenciesRegistry.Get<IHeroProgressionConfigurationProvider>();
            // Example: a 3-star hero is forecast at 4 stars, with the maximum level that the
            // configuration provider reports for 4, provided MaxHeroStarValue is at least 4.
            int newStarValue = currentStarValue + 1;
            if (newStarValue <= heroProgressionDataService.MaxHeroStarValue)
            {
                result.MaxLevel = heroConfigurationProvider.GetMaximumLevel(newStarValue);
            }
            else
            {
                Log.Error(GameLogStack.HeroProgression, 3, "Unable to evolve hero with max Star Value");
                return null;
            }

            result.StarValue = newStarValue;
            result.RemainingXp = 0;
            result.Level = 1;
            return result;
        }

        /// <summary>
        /// foodHeroIds uses -1 for an empty slot, and those entries add no xp. The result always
        /// carries LevelDelta, computed after the branches.
        /// </summary>
        public HeroPowerUpForecastVO GetHeroPowerUpForecast(long targetHeroId, long[] foodHeroIds)
        {
            HeroProgressionDataService heroProgressionDataService = ServiceRegistry.Get<HeroProgressionDataService>();
            HeroPowerUpForecastVO result = new HeroPowerUpForecastVO();

            result.HeroId = targetHeroId;
            var targetHero = ServiceRegistry.Get<HeroService>().GetCurrentPlayerHero(targetHeroId);
            int maximumLevel = heroProgressionDataService.GetMaxLevelForStarValue(targetHero.StarValue);
            int currentLevel = targetHero.Level;

            // A hero already at its star value's maximum level gains nothing, so the food heroes
            // are not read at all, and -1 in the xp fields marks that no xp applies; LevelDelta
            // still ends up 0.
            if (targetHero.Level == maximumLevel)
            {
                result.Level = targetHero.Level;
                result.LevelDelta = 0;
                result.TotalXpGain = -1;
                result.CurrentXp = -1;
                result.RequiredXpToNextLevel = -1;
            }
            else
            {
                var heroConfigurationService = ServiceRegistry.Get<Hero.Balancing.Services.HeroConfigurationService>();
                var targetHeroConfiguration = heroConfigurationService.GetCurrentPlayerHeroConfiguration(targetHeroId);
                int totalXpGain = 0;

                for (int i = 0; i < foodHeroIds.Length; i++)
                {
                    // Slots are kept in place with -1 rather than removed, so the loop has to skip
                    // them.
                    if (foodHeroIds[i] == -1)
                    {
                        // No food hero added in the current slot
                        continue;
                    }

                    var foodHero = ServiceRegistry.Get<HeroService>().GetCurrentPlayerHero(foodHeroIds[i]);
                    int base_xp_gain = heroProgressionDataService.GetPowerUpXpGain(foodHero.StarValue, foodHero.Level);

                    var foodHeroConfiguration = heroConfigurationService.GetHeroConfiguration(foodHero.ConfigId);

                    // 150% of the base version xp gain if they have the same rift world
                    if (foodHeroConfiguration.Balancing.World == targetHeroConfiguration.Balancing.World)
                    {
                        // The multiply runs in float and rounds up. Example: a base gain of 7
                        // becomes 7 * 1.5 = 10.5, which is rounded up to 11.
                        base_xp_gain = (int) System.Math.Ceiling(base_xp_gain*1.5f);
                    }

                    totalXpGain += base_xp_gain;
                }

                int currentXp = targetHero.Xp;
                int newXp = currentXp + totalXpGain;

                // Now calculate leftover xp and new hero level
                bool foundFinalLevel = false;
                // Each pass looks up the xp needed for the next level at the hero's current star
                // value, subtracts it and raises the level, stopping when the rest is too small.
                // Example: level 2 with 30 xp plus a gain of 100 gives 130; if level 3 needs 100,
                // the hero reaches level 3 with 30 left, and if level 4 needs 50, the loop stops
                // there.
                while (!foundFinalLevel)
                {
                    int xpRequiredForNextLevel = heroProgressionDataService.GetRequiredXP(targetHero.StarValue,
                        currentLevel + 1);
                    if (newXp >= xpRequiredForNextLevel)
                    {
                        currentLevel++;
                        newXp = newXp - xpRequiredForNextLevel;

                        // Reaching the maximum level ends the loop, and any leftover xp is dropped
                        // rather than carried over.
                        if (currentLevel == maximumLevel)
                        {
                            foundFinalLevel = true;
                            newXp = 0;
                        }
                    }
                    else
                    {
                        foundFinalLevel = true;
                    }
                }

                result.TotalXpGain = totalXpGain;
                result.Level = currentLevel;
                // Below the maximum, the leftover xp and the next level's requirement describe
                // partial progress. At the maximum both fields are 0, unlike the -1 used when the
                // hero started at the maximum.
                if (currentLevel < maximumLevel)
                {
                    result.CurrentXp = newXp;
                    result.RequiredXpToNextLevel = heroProgressionDataService.GetRequiredXP(targetHero.StarValue,
                        currentLevel + 1);
                }
                else
                {
                    result.CurrentXp = 0;
                    result.RequiredXpToNextLevel = 0;
                }

            }

            result.LevelDelta = result.Level - targetHero.Level;
            return result;
        }
    }
}
