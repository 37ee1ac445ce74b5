using System;
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.RiftWorldsClient.Balancing.Services.External.api;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Helper;



namespace ElroRia.RiftWorlds.RiftWorldsClient.Hero.Service
{
	/// <summary>
	/// Turns hero attack speed into a cooldown multiplier, clamped at the configured maximum speed.
	/// </summary>
	public class AttackSpeedService : BaseService
	{
		private bool requiresInitializing;

		//the minimal cooldown decrease allowed, in percentages. If value is 0.7, the cooldown multiplier can go max 30% beneath the original cooldown
		private float minimalCooldownMultiplier;
		//the maximal attack speed that can be reached. if the current attack speed is higher, it's gonna calculate the multiplier using the maximalAttackSpeed instead
		private float maximalAttackSpeed;

		//the default attackspeed. if it's lower than that, the cooldown get's increased
		private float defaultAttackSpeed;

		//the number that the attackspeed has to be multiplied with to compute the cooldown. value is 0-1
		private float attackSpeedFactor;

		public AttackSpeedService() : base()
		{
			// The constructor values are replaced by configuration on the first call.
			requiresInitializing = true;

			minimalCooldownMultiplier = 1;
			maximalAttackSpeed = 300;
		}

		/// <summary>
		/// Gets the cooldown multiplier, which is used to calculate the real cooldown of sherlogs and abilities depending on the attackSpeed of the hero
		/// </summary>
		/// <returns>The cooldown multiplier.</returns>
		public float GetCooldownMultiplier(
			float attackSpeed)
		{
			Initialize();

			// Speeds above the maximum are clamped; speeds below the default give a multiplier
			// above 1, meaning a longer cooldown.
			attackSpeed = Math.Min(attackSpeed, maximalAttackSpeed);
				//attackSpeedFactor is a variable that gets cached on the first call of GetCooldownMultiplier

            return 1.0f - attackSpeedFactor * (attackSpeed - defaultAttackSpeed);
		}

        /// <summary>
        /// Returns 1 while an ultimate runs; otherwise the inverse of the cooldown multiplier, e.g.
        /// 0.7 gives about 1.43.
        /// </summary>
        public float GetAttackSpeedMultiplier(HeroAdapter hero)
        {
            if (ServiceRegistry.Get<BattleSkillService>().IsHeroExecutingUltimateSkill(hero))
            {
                return 1;
            }
            return (1) / ServiceRegistry.Get<AttackSpeedService>().GetCooldownMultiplier(hero.AttackSpeed);
        }

		/// <summary>
		/// Initialize the member variables
		/// </summary>
		private void Initialize()
		{
			if(requiresInitializing)
			{
				requiresInitializing = false;

				ExternalDependenciesRegistry.Get<IBattleSystemConfigurationProvider>().GetAttackSpeedData(
					out defaultAttackSpeed, 
					out maximalAttackSpeed,
					out minimalCooldownMultiplier);


				// With default 100, max 300 and minimum multiplier 0.7, the factor is 0.3/200 =
				// 0.0015, so speed 300 gives 0.7. Equal max and default speeds divide by zero.
				attackSpeedFactor = (1 - minimalCooldownMultiplier)/(maximalAttackSpeed - defaultAttackSpeed);
			}
		}
	}
}
