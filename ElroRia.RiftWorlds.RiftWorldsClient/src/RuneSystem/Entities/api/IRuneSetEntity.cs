/*
 * A rune set: its name, an effect and a skill, with HasSkill telling whether a skill is present.
 */
using ElroRia.RiftWorlds.RiftWorldsClient.RuneSystem.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.SkillSystem.Entities.api;

namespace ElroRia.RiftWorlds.RiftWorldsClient.RuneSystem.Entities.api
{
    public interface IRuneSetEntity
    {
        string Name { get; }

        bool HasSkill { get; }

        ISkillEntity Skill { get; }

        RuneEffectVO Effect { get; }
    }
}
