/*
 * Contract for skill-system timing values: global cooldown level ranges and attack-speed figures
 * come back through out parameters, and the delay before the next wave comes back as a float.
 */
using ElroRia.RiftWorlds.RiftWorldsClient.Balancing.VOs;


namespace ElroRia.RiftWorlds.RiftWorldsClient.Balancing.Services.External.api
{
	public interface ISkillSystemConfigurationProvider
	{
		void GetCooldowns(out LevelRangeVO globalCooldown, out LevelRangeVO additionalGlobalCooldown);
		void GetAttackSpeedData(out float defaultAttackSpeed, out float maximalAttackSpeed, out float minimalCooldownMultiplier);
		float GetNextWaveDelay();
	}
}
