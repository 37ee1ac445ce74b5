/*
 * Adds the "_param1" suffix only for a star value from 1 up to MaxHeroStarValue; with a maximum of
 * 5, the values 0 and 6 keep the base key.
 */
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.RiftWorldsClient.HeroProgression.Services;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Quest.Helpers.Localizers
{
    public class HeroSummoningConditionLocalizer : DefaultConditionLocalizer
    {
        protected override bool IsValidParameter(int minRequiredHeroStarValue)
        {
            var heroProgressionDataService = ServiceRegistry.Get<HeroProgressionDataService>();
            int maxHeroStarValue = heroProgressionDataService.MaxHeroStarValue;

            return minRequiredHeroStarValue > 0 && minRequiredHeroStarValue <= maxHeroStarValue;
        }
    }
}
