/*
 * Serializable hero behaviour row holding a required React AI asset path and five skill ids. Each
 * skill id is tagged by SkillLink with a label, a boolean flag and the skill categories it
 * accepts.
 */
using System;
using ElroRia.RiftWorlds.RiftWorldsClient.Helpers;
using ElroRia.RiftWorlds.RiftWorldsClient.Hero.Helpers;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Hero.Balancing.VOs
{
    [Serializable]
    public class HeroBehaviourConfigurationVO
    {
        [AssetPath(AssetTypes.React, true)]
        public string PathReactAI;
        /// <summary>
        /// Basic is the only link whose flag is true.
        /// </summary>
        [SkillLink("Basic", true, SkillCategory.Primary)]
        public int BasicSkillId;
        [SkillLink("Awakened", false, SkillCategory.Awakened)]
        public int AwakenedSkillId;
        [SkillLink("Ultimate", false, SkillCategory.Ultimate)]
        public int UltimateSkillId;
        [SkillLink("Leader", false, SkillCategory.Leader)]
        public int LeaderSkillId;
        /// <summary>
        /// The only link that accepts several categories: Extra, Passive and Special.
        /// </summary>
        [SkillLink("Extra", false, SkillCategory.Extra, SkillCategory.Passive, SkillCategory.Special)]
        public int ExtraSkillId;

        public override string ToString()
        {
            return "[HeroBehaviour]";
        }
    }
}
