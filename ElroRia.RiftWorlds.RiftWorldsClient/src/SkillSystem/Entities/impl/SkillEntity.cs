/*
 * Skill entity whose level and availability come from the given SkillVO, while its id, name, asset
 * path, category and type come from the configuration.
 */
using ElroRia.RiftWorlds.RiftWorldsClient.Hero.Entities.impl;
using ElroRia.RiftWorlds.RiftWorldsClient.SkillSystem.Balancing.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.SkillSystem.VOs;

namespace ElroRia.RiftWorlds.RiftWorldsClient.SkillSystem.Entities.impl
{
    internal class SkillEntity : BaseSkillEntity
    {
        public SkillEntity(SkillVO skillVo, SkillConfigurationVO skillConfiguration) : base(skillConfiguration)
        {
            Level = skillVo.Level;
            // Available mirrors Unlocked, so a locked skill is reported as unavailable.
            Available = skillVo.Unlocked;
        }
    }
}
