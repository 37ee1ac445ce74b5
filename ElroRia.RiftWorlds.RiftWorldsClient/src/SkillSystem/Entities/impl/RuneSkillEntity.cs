/*
 * Skill entity for rune skills that is level 1 and available from construction. Its other
 * properties come from the skill configuration.
 */
using ElroRia.RiftWorlds.RiftWorldsClient.Hero.Entities.impl;
using ElroRia.RiftWorlds.RiftWorldsClient.SkillSystem.Balancing.VOs;

namespace ElroRia.RiftWorlds.RiftWorldsClient.SkillSystem.Entities.impl
{
    public class RuneSkillEntity : BaseSkillEntity
    {
        public RuneSkillEntity(SkillConfigurationVO skillConfiguration) : base(skillConfiguration)
        {
            Level = 1;
            Available = true;
        }
    }
}
