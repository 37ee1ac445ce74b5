/*
 * Holds the hero whose skills are shown and the skill that is picked. InitializeViewData swaps in
 * a new hero and clears the pick without raising the event. Select stores the skill before it
 * tells listeners, so a handler that reads SelectedSkill already sees the new one.
 */
using System;
using ElroRia.RiftWorlds.RiftWorldsClient.Hero.Balancing.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.SkillSystem.Balancing.VOs;
using ElroRia.RiftWorlds.UI;

namespace ElroRia.RiftWorlds.HomerunPlot.UI
{
    /// <summary>
    /// The skills of a hero; choosing one tells the SkillSelectedAction listeners.
    /// </summary>
    public class HeroSkillsController : BaseUI
    {
        public event Action<SkillConfigurationVO> SkillSelectedAction;

        public SkillConfigurationVO SelectedSkill { get; private set; }

        public HeroConfigurationVO Hero { get; private set; }

        public void InitializeViewData(HeroConfigurationVO configuration)
        {
            Hero = configuration;
            Deselect();
        }

        public void Deselect()
        {
            SelectedSkill = null;
        }

        public void Select(SkillConfigurationVO skill)
        {
            SelectedSkill = skill;
            // With no listeners the skill is still stored.
            if (SkillSelectedAction != null)
            {
                SkillSelectedAction(skill);
            }
        }
    }
}
