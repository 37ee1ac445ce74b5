/*
 * Works out which skill ids a hero configuration carries and which skills a hero can use, reading
 * from HeroConfigurationService, SkillConfigurationService and HeroService through ServiceRegistry
 * on every call and keeping no state of its own. GetSkills collects the behaviour's five slot ids.
 * GetSkillConfigs and the GetUnlockedSkills overloads all start from that list. Unlocked skills
 * come from the player's own HeroVO where one exists, otherwise from a star value alone.
 * GetUnlockedSkillsMap groups the result by SkillCategory and returns it in a fixed category
 * order.
 */
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Helpers;
using ElroRia.RiftWorlds.GeneralUtilities.Logging;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Helper;
using ElroRia.RiftWorlds.RiftWorldsClient.Hero.Balancing.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.Hero.Helpers;
using ElroRia.RiftWorlds.RiftWorldsClient.Hero.Service;
using ElroRia.RiftWorlds.RiftWorldsClient.Hero.Balancing.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.Hero.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.SkillSystem.Balancing.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.SkillSystem.Balancing.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.SkillSystem.VOs;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Battle.Services
{
    public class HeroSkillService : BaseService
    {
        public InternalList<int> GetSkills(int heroConfigId)
        {
            HeroConfigurationVO config = ServiceRegistry.Get<HeroConfigurationService>().GetHeroConfiguration(heroConfigId);
            return GetSkills(config);
        }

        public InternalList<int> GetSkills(HeroConfigurationVO heroConfig)
        {
            // Ids are added in slot order: basic, awakened, ultimate, leader, extra. Invalid ids
            // are skipped without leaving a gap, so the list holds zero to five entries, and two
            // slots sharing a valid id yield that id twice.
            InternalList<int> skillList = new InternalList<int>();
            AddSkill(heroConfig.Behaviour.BasicSkillId, skillList);
            AddSkill(heroConfig.Behaviour.AwakenedSkillId, skillList);
            AddSkill(heroConfig.Behaviour.UltimateSkillId, skillList);
            AddSkill(heroConfig.Behaviour.LeaderSkillId, skillList);
            AddSkill(heroConfig.Behaviour.ExtraSkillId, skillList);
            return skillList;
        }

        /// <summary>
        /// Ids with no skill configuration are dropped silently, so the result can be shorter than
        /// the GetSkills list.
        /// </summary>
        public InternalList<SkillConfigurationVO> GetSkillConfigs(HeroConfigurationVO heroConfig)
        {
            InternalList<int> skillIds = GetSkills(heroConfig);
            InternalList<SkillConfigurationVO> result = new InternalList<SkillConfigurationVO>();
            for (int i = 0; i < skillIds.Count; i++)
            {
                int skillId = skillIds[i];
                SkillConfigurationVO skillConfig;
                if (ServiceRegistry.Get<SkillConfigurationService>().TryGetSkillConfiguration(skillId, out skillConfig))
                {
                    result.Add(skillConfig);
                }
            }
            return result;
        }

        /// <summary>
        /// Prefers the player's own hero record, which carries stored skills and unlock flags. If
        /// the player has no such hero, it falls back to the adapter's configuration and star
        /// value.
        /// </summary>
        public InternalList<SkillVO> GetUnlockedSkills(HeroAdapter hero)
        {
            HeroVO heroVO = ServiceRegistry.Get<HeroService>().GetCurrentPlayerHero(hero.HeroId);
            if (heroVO != null)
                return GetUnlockedSkills(heroVO);

            return GetUnlockedSkills(hero.Configuration, hero.StarValue);
        }

        public InternalList<SkillVO> GetUnlockedSkills(int heroConfigId, int stars)
        {
            HeroConfigurationVO config = ServiceRegistry.Get<HeroConfigurationService>().GetHeroConfiguration(heroConfigId);
            return GetUnlockedSkills(config, stars);
        }

        public InternalList<SkillVO> GetUnlockedSkills(HeroConfigurationVO heroConfig, int stars)
        {
            InternalList<int> skillIds = GetSkills(heroConfig);
            // With a null hero, every skill is judged by the star requirement alone and created at
            // level 1.
            InternalList<SkillVO> result = GetUnlockedSkillsMap(skillIds, null, stars);
            return result;
        }

        public InternalList<SkillVO> GetUnlockedSkills(HeroVO hero)
        {
            HeroConfigurationVO heroConfig = ServiceRegistry.Get<HeroConfigurationService>().GetHeroConfiguration(hero.ConfigId);
            InternalList<int> skillIds = GetSkills(heroConfig);
            // The 0 passed for stars has no effect here, because a non-null hero makes the map use
            // hero.StarValue.
            InternalList<SkillVO> result = GetUnlockedSkillsMap(skillIds, hero, 0);
            return result;
        }

        public SkillConfigurationVO GetLeaderSkillConfiguration(HeroVO hero)
        {
            if (hero != null)
            {
                HeroConfigurationVO heroConfig = ServiceRegistry.Get<HeroConfigurationService>().GetHeroConfiguration(hero.ConfigId);
                return GetLeaderSkillConfiguration(heroConfig);
            }

            return null;
        }

        public SkillConfigurationVO GetLeaderSkillConfiguration(int configId)
        {
            HeroConfigurationVO heroConfig = ServiceRegistry.Get<HeroConfigurationService>().GetHeroConfiguration(configId);
            return GetLeaderSkillConfiguration(heroConfig);
        }

        /// <summary>
        /// Returns null when the leader id has no skill configuration.
        /// </summary>
        private SkillConfigurationVO GetLeaderSkillConfiguration(HeroConfigurationVO heroConfig)
        {
            int leaderSkillId = heroConfig.Behaviour.LeaderSkillId;
            SkillConfigurationVO leaderSkillVO;
            if (ServiceRegistry.Get<SkillConfigurationService>().TryGetSkillConfiguration(leaderSkillId, out leaderSkillVO))
                return leaderSkillVO;
            return null;
        }

        /// <summary>
        /// Keeps only ids that have a configuration, then takes the hero's stored skill if it is
        /// unlocked. Otherwise it admits a new level-1 unlocked SkillVO when the star requirement
        /// is met. For example, with stars 3, a skill requiring 2 is added and one requiring 4 is
        /// left out.
        /// </summary>
        private InternalList<SkillVO> GetUnlockedSkillsMap(InternalList<int> skillIds, HeroVO hero, int stars = 0)
        {
            var skillMap = new System.Collections.Generic.Dictionary<SkillCategory, System.Collections.Generic.List<SkillVO>>();
            // Every category gets an empty list up front, so the indexed adds and the final
            // AddRange calls never hit a missing key.
            SkillCategory[] enumArray = System.Enum.GetValues(typeof(SkillCategory)) as SkillCategory[];
            for (int i = 0; i < enumArray.Length; i++)
            {
                skillMap.Add(enumArray[i], new System.Collections.Generic.List<SkillVO>());
            }

            for (int i = 0; i < skillIds.Count; i++)
            {
                int skillId = skillIds[i];
                SkillConfigurationVO skillConfig;
                if (ServiceRegistry.Get<SkillConfigurationService>().TryGetSkillConfiguration(skillId, out skillConfig))
                {
                    SkillVO skillVO = (hero != null ? hero.GetSkill(skillId) : null);
                    if (skillVO != null && skillVO.Unlocked)
                    {
                        // filter locked skills
                        skillMap[skillConfig.Category].Add(skillVO);
                    }
                    else
                    {
                        // Reached when no stored skill exists or it is locked. A locked stored
                        // skill is still added as a level-1 SkillVO if the star requirement is
                        // met.
                        int starValue = hero != null ? hero.StarValue : stars;

                        // check valid starValue
                        if (skillConfig.RequiredStarValue <= starValue)
                        {
                            skillMap[skillConfig.Category].Add(new SkillVO(skillId, 1, true));

                            if (hero != null)
                            {
                                // Logged only when a HeroVO was given, meaning the player's hero
                                // had no unlocked stored data for this skill.
                                Log.Warning(LogCategory.SOCIAL, 1, "[HeroSkillService] No skill data found for skill '" + skillConfig.Name + "' (" + skillId + ") of hero " + hero.Id + ". Level 1 will be used");
                            }
                        }
                    }
                }
            }

            // Output order is Ultimate, Awakened, Leader, Extra, Primary, Passive, Special, with
            // GetSkills order kept within each category. Skills of any other category value are
            // not returned.
            InternalList<SkillVO> resultSkillList = new InternalList<SkillVO>();
            resultSkillList.AddRange(skillMap[SkillCategory.Ultimate]);
            resultSkillList.AddRange(skillMap[SkillCategory.Awakened]);
            resultSkillList.AddRange(skillMap[SkillCategory.Leader]);
            resultSkillList.AddRange(skillMap[SkillCategory.Extra]);
            resultSkillList.AddRange(skillMap[SkillCategory.Primary]);
            resultSkillList.AddRange(skillMap[SkillCategory.Passive]);
            resultSkillList.AddRange(skillMap[SkillCategory.Special]);

            return resultSkillList;
        }

        private void AddSkill(int skillId, InternalList<int> skillList)
        {
            if (ServiceRegistry.Get<SkillConfigurationService>().IsValidSkillId(skillId))
            {
                skillList.Add(skillId);
            }
        }
    }
}
