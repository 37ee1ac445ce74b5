/*
 * Keeps the skill to describe and activates the tooltip's object; nothing here hides it again.
 */
using ElroRia.RiftWorlds.RiftWorldsClient.SkillSystem.Balancing.VOs;

namespace ElroRia.RiftWorlds.UI.Tooltips
{
    /// <summary>
    /// The description of a skill.
    /// </summary>
    public class SkillInfoTooltip : BaseUI
    {
        public SkillConfigurationVO Skill { get; private set; }

        public void ShowSkillInfo(SkillConfigurationVO skill)
        {
            Skill = skill;
            gameObject.SetActive(true);
        }
    }
}
