using System.Collections.Generic;
using ElroRia.RiftWorlds.RiftWorldsClient.RuneSystem.Entities.api;
using ElroRia.RiftWorlds.RiftWorldsClient.SkillSystem.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.Team.Enums;
using ElroRia.RiftWorlds.Communication.Helpers;
using ElroRia.RiftWorlds.GeneralUtilities.Collections.api;
using ElroRia.RiftWorlds.GeneralUtilities.Collections.Extensions;
namespace ElroRia.RiftWorlds.RiftWorldsClient.Hero.Model
{
    /// <summary>
    /// Metadata for a hero built from balancing data instead of from a hero the player owns. HeroId
    /// is fixed at -1 and IsLeader is always false. The constructor sets team, level and star
    /// value, and starts with an empty skill list and no active rune sets.
    /// </summary>
    public class EnemyHeroMetaData : IHeroMetaData
    {
        public int StarValue { get; set; }
        public int Level { get; set; }
        public long HeroId { get { return -1; } }

        public Teams Team { get; private set; }
        public bool IsLeader { get { return false; } }

        /// <summary>
        /// Empty after construction. Callers in this assembly, such as HeroAdapterService, add the
        /// unlocked skills afterwards.
        /// </summary>
        public InternalList<SkillVO> Skills { get; internal set; }
        public IReadyOnlyList<IRuneSetEntity> ActiveRuneSets { get; private set; }


        public EnemyHeroMetaData(Teams team, int level, int starValue)
        {
            Team = team;
            Skills = new InternalList<SkillVO>();
            ActiveRuneSets = new IRuneSetEntity[0].AsReadOnly();

            Level = level;
            StarValue = starValue;
        }
    }
}
