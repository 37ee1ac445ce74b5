/*
 * Supplies fixed skill-system values instead of loaded ones: both global cooldown ranges are set
 * to zero at both bounds, attack speed defaults to 100 with a maximum of 300, the minimal cooldown
 * multiplier is 0.2 and the next-wave delay is 2.
 */
using ElroRia.RiftWorlds.Communication.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.Balancing.Services.External.api;
using ElroRia.RiftWorlds.RiftWorldsClient.Balancing.VOs;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Balancing.Services.External.impl
{
    public class DummySkillSystemConfigurationProvider : ExternalService, ISkillSystemConfigurationProvider
    {
        public void GetCooldowns(out LevelRangeVO globalCooldown, out LevelRangeVO additionalGlobalCooldown)
        {
            // Each call builds new LevelRangeVO instances, so a caller changing a returned range
            // does not alter what later calls return.
            globalCooldown = new LevelRangeVO();
            globalCooldown.Set(0, 0);

            additionalGlobalCooldown = new LevelRangeVO();
            additionalGlobalCooldown.Set(0, 0);
        }

        public void GetAttackSpeedData(out float defaultAttackSpeed, out float maximalAttackSpeed,
                                       out float minimalCooldownMultiplier)
        {
            defaultAttackSpeed = 100;
            maximalAttackSpeed = 300;
            minimalCooldownMultiplier = 0.2f;
        }

        public float GetNextWaveDelay()
        {
            return 2;
        }
    }
}
