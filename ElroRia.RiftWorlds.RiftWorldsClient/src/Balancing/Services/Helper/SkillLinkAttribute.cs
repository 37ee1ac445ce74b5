/*
 * Marks a field as a spreadsheet cell that links to a skill, recording whether the link is
 * required and which skill categories it accepts. AcceptsSkill treats an empty category list, the
 * default from the two-argument constructor, as accepting any skill. Otherwise the skill's
 * category must equal one listed entry.
 */
using System;

using ElroRia.RiftWorlds.GeneralUtilities.Helpers;
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.RiftWorldsClient.Balancing.VOs;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Balancing.Services.Helper
{
	[AttributeUsage(AttributeTargets.Field)]
	public class SkillLinkAttribute : SpreadsheetCellAttribute
	{
		public readonly SkillCategory[] AcceptedCategories;
		public readonly bool Required;

		public SkillLinkAttribute(string cellName, bool required) : base(cellName)
		{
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
			if (AcceptedCategories.Length > 0)
			{
				for (int i = 0; i < AcceptedCategories.Length; i++)
				{
					if (AcceptedCategories[i] == skill.Category)
						return true;
				}
				return false;
			}
			return true;
		}
	}
}
