/*
 * Serializable hero behaviour settings: an asset path to the react AI plus the skill ids for each
 * slot. The SkillLink attributes tag each id with a slot label and allowed category.
 */
using System;
using ElroRia.RiftWorlds.RiftWorldsClient.Balancing.Services.Helper;
using ElroRia.RiftWorlds.RiftWorldsClient.Helpers;
namespace ElroRia.RiftWorlds.RiftWorldsClient.Balancing.VOs
{
	[Serializable]
	public class HeroBehaviourConfigurationVO
	{
		[AssetPath(AssetTypes.React, true)]
		public string PathReactAI;

		/// <summary>
		/// This is the only slot whose SkillLink second argument is true; the other four pass
		/// false.
		/// </summary>
		[SkillLink("Basic", true, new SkillCategory[] { SkillCategory.Primary })]
		public int BasicSkillId;

		[SkillLink("Awakened", false, new SkillCategory[] { SkillCategory.Awakened })]
		public int AwakenedSkillId;

		[SkillLink("Ultimate", false, new SkillCategory[] { SkillCategory.Ultimate })]
		public int UltimateSkillId;

		[SkillLink("Leader", false, new SkillCategory[] { SkillCategory.Leader })]
		public int LeaderSkillId;

		[SkillLink("Extra", false, new SkillCategory[] { SkillCategory.Extra })]
		public int ExtraSkillId;

		public override string ToString()
		{
			// Returns a fixed label, not any of the ids.
			return "[HeroBehaviour]";
		}
	}
}
