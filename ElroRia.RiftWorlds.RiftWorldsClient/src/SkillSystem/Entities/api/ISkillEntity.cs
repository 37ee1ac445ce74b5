/*
 * A skill as used by the client: id, name, ReactPath, level, category, type and whether it is
 * available; it is also describable.
 */
using ElroRia.RiftWorlds.RiftWorldsClient.General.Helpers.api;
using ElroRia.RiftWorlds.RiftWorldsClient.Hero.Helpers;

namespace ElroRia.RiftWorlds.RiftWorldsClient.SkillSystem.Entities.api
{
    public interface ISkillEntity : IDescribable
    {
        int SkillId { get; }

        string SkillName { get; }

        string ReactPath { get; }

        int Level { get; }

        SkillCategory Category { get; }

        SkillTypes Type { get; }

        bool Available { get; }
    }
}
