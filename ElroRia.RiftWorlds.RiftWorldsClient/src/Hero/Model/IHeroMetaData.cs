/*
 * Hero metadata: a long HeroId, team, star value, leader flag, an InternalList of skills and
 * read-only active rune sets.
 */
using GameLogicLayer.HeroLogic.HeroConfiguration;
using ElroRia.RiftWorlds.RiftWorldsClient.Hero.Balancing.VOs;
using ElroRia.RiftWorlds.Communication.Helpers;
using ElroRia.RiftWorlds.RiftWorldsClient.RuneSystem.Entities.api;
using ElroRia.RiftWorlds.RiftWorldsClient.SkillSystem.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.Team.Enums;
using ElroRia.RiftWorlds.GeneralUtilities.Collections.api;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Hero.Model
{
    public interface IHeroMetaData
    {
        long   HeroId { get;}
        Teams  Team { get; }
        int    StarValue { get; }
        /// <summary>
        /// Level alone has a setter, so it can change after creation while every other member here
        /// stays read-only.
        /// </summary>
        int    Level { get; set; }
        bool   IsLeader { get; }
        InternalList<SkillVO> Skills { get; }
        IReadyOnlyList<IRuneSetEntity> ActiveRuneSets { get; }
    }
}
