/*
 * Field attribute that extends a spreadsheet cell mapping with a required flag and an optional set
 * of skill categories. AcceptsSkill checks a skill's category against that set, and an empty set
 * accepts every skill.
 */
using ElroRia.RiftWorlds.GeneralUtilities.Helpers;
using ElroRia.RiftWorlds.RiftWorldsClient.SkillSystem.Balancing.VOs;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Hero.Helpers
{
    [System.AttributeUsage(System.AttributeTargets.Field)]
    public class SkillLinkAttribute : SpreadsheetCellAttribute
    {
        public readonly SkillCategory[] AcceptedCategories;
        public readonly bool Required;

        public SkillLinkAttribute(string cellName, bool required) : base(cellName)
        {
            // An empty array rather than null, so AcceptsSkill can read Length directly and treat
            // the empty set as accept-all.
            AcceptedCategories = new SkillCategory[0];
            Required = required;
        }

        public SkillLinkAttribute(string cellName, bool required, params SkillCategory[] skillCategory) : base(cellName)
        {
            Required = required;
            AcceptedCategories = skillCategory;
        }

        public bool AcceptsSkill(SkillConfigurationVO skill)
        {
            // Example: with categories {A, B}, a skill of category B is accepted and one of
            // category C is rejected; with no categories, any skill is accepted.
            if (AcceptedCategories.Length > 0)
            {
                for(int i = 0; i < AcceptedCategories.Length; i++)
                {
                    if (AcceptedCategories[i] == skill.Category)
                    {
                        return true;
                    }
                }
                return false;
            }
            return true;
        }
    }
}
