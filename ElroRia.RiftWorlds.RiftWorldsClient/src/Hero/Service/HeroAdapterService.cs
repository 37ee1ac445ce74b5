/*
 * Builds HeroAdapter objects for battle, either from a balancing id or from an owned hero's id.
 * Each path gives the adapter an id from this service's counter, fills a metadata object with
 * skills, works out stats, gets a skill repository from a shared factory, and wraps it all in a
 * HeroAdapter. The constructor looks up SkillConfigurationService in the ServiceRegistry, so that
 * service must be registered before this one is created.
 */
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Helper;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Helpers;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.Hero.Balancing.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.Hero.Balancing.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.Hero.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.Hero.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.RuneSystem.Service;
using ElroRia.RiftWorlds.RiftWorldsClient.SkillSystem.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.Team.Enums;
using ElroRia.RiftWorlds.RiftWorldsClient.Team.Service;
using ElroRia.RiftWorlds.RiftWorldsClient.Utility.Entities;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Hero.Service
{
    public class HeroAdapterService : BaseService
    {
        /// <summary>
        /// Counter for adapter ids. It starts at 0 and only grows, so ids are unique only within
        /// one instance of this service.
        /// </summary>
        private int id;
        private HeroSkillRepositoryFactory skillRepositoryFactory;

        #region helpers

        /// <summary>
        /// Increments the counter before returning it, so the first adapter gets id 1, the next 2,
        /// and so on.
        /// </summary>
        private int GenerateUniqueId()
        {
            id++;
            return id;
        }

        #endregion

        #region constructor

        public HeroAdapterService()
        {
            var skillService = ServiceRegistry.Get<SkillSystem.Balancing.Services.SkillConfigurationService>();
            skillRepositoryFactory = new HeroSkillRepositoryFactory(skillService);
        }

        #endregion

        /// <summary>
        /// Balancing-id path. The metadata is an EnemyHeroMetaData, whose HeroId is -1, and skills
        /// come from the configuration and star level. The battle VO gets only base stats computed
        /// from configuration, star and level, with no influence stats.
        /// </summary>
        public HeroAdapter CreateWithBalancingId(int balancingId, int starLevel, int level, Teams team)
        {
            int newId = GenerateUniqueId();

            var heroConfiguration = ServiceRegistry.Get<HeroConfigurationService>().GetHeroConfiguration(balancingId);

            var metaData = new EnemyHeroMetaData(team, level, starLevel);
            var unlockedSkills = ServiceRegistry.Get<HeroSkillService>().GetUnlockedSkills(heroConfiguration, starLevel);
            for (int i = 0; i < unlockedSkills.Count; i++)
            {
                var skillEntity = unlockedSkills[i];
                metaData.Skills.Add(skillEntity);
            }

            var baseStats = ServiceRegistry.Get<HeroStatsService>().GetBaseHeroStats(heroConfiguration, starLevel, level);

            var battleVO = new HeroBattleVO(heroConfiguration.Balancing, baseStats);
            var skillRepository = skillRepositoryFactory.CreateHeroSkillRepository(metaData);
            var newAdapter = new HeroAdapter(newId, heroConfiguration, skillRepository, metaData, battleVO);

            return newAdapter;
        }

        /// <summary>
        /// A negative playerId, including the default -1, reads the hero from the current player.
        /// Any other value reads that player's hero.
        /// </summary>
        public HeroAdapter CreateWithHeroId(long heroId, Teams team, long playerId = -1)
        {
            int newId = GenerateUniqueId();

            HeroConfigurationVO heroConfiguration;
            HeroVO heroVO;
            if (playerId < 0)
            {
                heroConfiguration = ServiceRegistry.Get<HeroConfigurationService>().GetCurrentPlayerHeroConfiguration(heroId);
                heroVO = ServiceRegistry.Get<HeroService>().GetCurrentPlayerHero(heroId);
            }

            else
            {
                heroConfiguration = ServiceRegistry.Get<HeroConfigurationService>().GetPlayerHeroConfiguration(playerId,heroId);
                heroVO = ServiceRegistry.Get<HeroService>().GetPlayerHero(playerId, heroId);
            }

            // Unlike the enemy path, this metadata carries the real hero id. Star, level and the
            // active equipped rune sets come from the hero VO.
            var metaData = new HeroMetadata(heroId, team);
            metaData.StarValue = heroVO.StarValue;
            metaData.Level = heroVO.Level;
            metaData.SetActiveRuneSets(ServiceRegistry.Get<HeroRuneService>().GetActiveEquipedRunesSets(heroVO));

            // The leader is read from the current player's active team, whichever branch above was
            // taken.
            var leaderId = ServiceRegistry.Get<TeamService>().GetCurrentActiveTeam().LeaderId;
            metaData.IsLeader = (leaderId == heroId);
            var unlockedSkills = ServiceRegistry.Get<HeroSkillService>().GetUnlockedSkills(heroVO);
            for (int i = 0; i < unlockedSkills.Count; i++)
            {
                var skillVO = unlockedSkills[i];
                metaData.Skills.Add(skillVO);
            }

            HeroStatsVO baseHeroStats, influenceHeroStats;
            // The stats service returns two sets through out parameters. The battle VO below
            // receives both the base stats and the influence stats.
            ServiceRegistry.Get<HeroStatsService>().GetHeroBattleStats(heroVO, out baseHeroStats, out influenceHeroStats);

            var battleVO = new HeroBattleVO(heroConfiguration.Balancing, baseHeroStats, influenceHeroStats);
            // metaData is fully filled with skills, runes and the leader flag before it goes to
            // the repository factory and the adapter.
            var skillRepository = skillRepositoryFactory.CreateHeroSkillRepository(metaData);
            var newAdapter = new HeroAdapter(newId, heroConfiguration, skillRepository, metaData, battleVO);

            return newAdapter;
        }
    }
}
