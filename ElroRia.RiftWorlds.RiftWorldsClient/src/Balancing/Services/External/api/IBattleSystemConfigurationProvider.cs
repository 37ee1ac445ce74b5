/*
 * Contract that gives battle code its battle-wide tuning values: cooldown ranges, attack speed
 * limits, the delay before the next wave and several speed modifiers.
 */
using ElroRia.RiftWorlds.RiftWorldsClient.SkillSystem.Balancing.VOs;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Balancing.Services.External.api {

  public interface IBattleSystemConfigurationProvider {
    void GetCooldowns(out LevelRangeVO globalCooldown, out LevelRangeVO additionalGlobalCooldown);
    /// <summary>
    /// Returns three values at once through out parameters, so a caller must pass a variable for
    /// each of them even when it needs only one.
    /// </summary>
    void GetAttackSpeedData(out float defaultAttackSpeed, out float maximalAttackSpeed, out float minimalCooldownMultiplier);
    float GetNextWaveDelay();
    float GetFastModeSpeedModifier();
    float GetSwitchTargetTimer();
    float GetEndBattleSpeedModifier();
  }
}
