/*
 * Answers the IBattleSystemConfigurationProvider queries with fixed literal values. It reads no
 * data and keeps no state, so every call returns the same results and the methods can be called in
 * any order.
 */
#pragma warning disable 0109 
using ElroRia.RiftWorlds.Communication.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.SkillSystem.Balancing.VOs;
namespace ElroRia.RiftWorlds.RiftWorldsClient.Balancing.Services.External.impl
{
// --------------------------------------------------------------------------------------------------------------------
// Class DummyBattleSystemConfigurationProvider
// --------------------------------------------------------------------------------------------------------------------

public class DummyBattleSystemConfigurationProvider : ExternalService, ElroRia.RiftWorlds.RiftWorldsClient.Balancing.Services.External.api.IBattleSystemConfigurationProvider
{
	#region IBattleSystemConfigurationProvider implementation

	public void GetCooldowns(out LevelRangeVO globalCooldown, out LevelRangeVO additionalGlobalCooldown)
	{
		// Each out parameter gets its own new LevelRangeVO, so the two cooldown ranges are
		// separate objects on every call; both are set to 0 and 0.
		globalCooldown = new LevelRangeVO();
		globalCooldown.Set(0f, 0f);

		additionalGlobalCooldown = new LevelRangeVO();
		additionalGlobalCooldown.Set(0f, 0f);
	}

	public void GetAttackSpeedData(out float defaultAttackSpeed, out float maximalAttackSpeed, out float minimalCooldownMultiplier)
	{
		// All three out values are assigned on every path, as C# requires, and none depends on
		// input.
		defaultAttackSpeed = 100f;
		maximalAttackSpeed = 300f;
		minimalCooldownMultiplier = 0.2f;
	}

	/// <summary>
	/// Returns a literal with no computation, like each getter below.
	/// </summary>
	public float GetNextWaveDelay()
	{
		return 2f;
	}

	public float GetFastModeSpeedModifier()
	{
		return 1.8f;
	}

	public float GetSwitchTargetTimer()
	{
		return 5f;
	}

	public float GetEndBattleSpeedModifier()
	{
		return 0.5f;
	}

	#endregion IBattleSystemConfigurationProvider implementation
}
}
