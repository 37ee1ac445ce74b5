/*
 * Contract for a skill tied to a hero: it exposes its configuration, its cooldown state and a
 * settable target, checks activation against a target, executes, and reacts to the hero's death or
 * a reset.
 */
using ElroRia.RiftWorlds.RiftWorldsClient.Balancing.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Helper;


namespace ElroRia.RiftWorlds.RiftWorldsClient.Battle.Model.Interfaces
{
	public interface ISkillEntity
	{
		SkillConfigurationVO Configuration { get; }
		HeroAdapter Hero { get; }
		bool IsExecuting { get; }
		ITarget Target { get; set; }
		bool IsActivateable(ITarget target);
		float RemainingCooldown { get; }
		float Cooldown { get; }
		bool Execute(ITarget target);
		void OnHeroDied();
		void Reset();
	}
}
