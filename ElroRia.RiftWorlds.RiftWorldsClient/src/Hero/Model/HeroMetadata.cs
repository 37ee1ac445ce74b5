/*
 * Holds the metadata for one hero id and team: a leader flag, star value, level, skill list and
 * active rune sets. HeroId and Team are fixed at construction, and the rune sets change only
 * through SetActiveRuneSets.
 */
using ElroRia.RiftWorlds.Communication.Helpers;
using ElroRia.RiftWorlds.GeneralUtilities.Collections.api;
using ElroRia.RiftWorlds.GeneralUtilities.Collections.Extensions;
using ElroRia.RiftWorlds.RiftWorldsClient.RuneSystem.Entities.api;
using ElroRia.RiftWorlds.RiftWorldsClient.SkillSystem.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.Team.Enums;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Hero.Model
{
    public class HeroMetadata : IHeroMetaData
    {
        public bool IsLeader { get; set; }
        public long HeroId { get; private set; }
        public Teams Team { get; private set; }
        public int StarValue { get; set; }
        public int Level { get; set; }
        public InternalList<SkillVO> Skills { get; set; }
        public IReadyOnlyList<IRuneSetEntity> ActiveRuneSets { get; private set; }

        public HeroMetadata(long heroId, Teams team)
        {
            HeroId = heroId;
            Team = team;
            Skills = new InternalList<SkillVO>();

            // Starts with an empty read-only rune set list, so callers can enumerate
            // ActiveRuneSets before any set is assigned.
            ActiveRuneSets = new IRuneSetEntity[0].AsReadOnly();
        }

        /// <summary>
        /// Replaces the whole list with the given reference as is, so passing null makes
        /// ActiveRuneSets null.
        /// </summary>
        public void SetActiveRuneSets(IReadyOnlyList<IRuneSetEntity> runeSets)
        {
            ActiveRuneSets = runeSets;
        }
    }
}
