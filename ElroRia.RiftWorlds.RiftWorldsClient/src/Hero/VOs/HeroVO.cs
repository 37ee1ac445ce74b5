/*
 * Holds one hero's client-side state, built from a HeroProto by CreateWithProto and later patched
 * by UpdateWithProto. Creation reads every numeric wrapper directly, while updates copy only the
 * wrappers that are present and keep the old value otherwise. Skills are filled only at creation,
 * from the five skill slots. Runes are rebuilt from the six rune slots on both paths whenever a
 * rune slot message is given. GetSkill searches the resulting skill list by id.
 */
using Com.Elroria.Riftworlds.Protobuf.Data.Entities;
using ElroRia.RiftWorlds.Communication.Helpers;
using ElroRia.RiftWorlds.RiftWorldsClient.RuneSystem.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.SkillSystem.VOs;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Hero.VOs
{
    public class HeroVO
    {
        /// <summary>
        /// Both lists start empty, so GetSkill and SetRunes work on a hero that has not yet been
        /// filled from a proto.
        /// </summary>
        public HeroVO()
        {
            EquippedRunes = new();
            Skills = new();
        }

        /// <summary>
        /// Linear search that returns the first skill whose Id matches, or null when none does,
        /// including when the list is empty.
        /// </summary>
        public SkillVO GetSkill(int skillId)
        {
            for (int i = 0; i < Skills.Count; i++)
            {
                SkillVO skill = Skills[i];
                if (skill.Id == skillId)
                {
                    return skill;
                }
            }

            return null;
        }
        
        /// <summary>
        /// ConfigId, Level, StarValue, Xp and Favorite wrappers must be present, since their Value
        /// is read without a null check; a missing SkillSlot gives an empty skill list instead.
        /// </summary>
        internal static HeroVO CreateWithProto(HeroProto heroProto)
        {
            HeroVO heroVO = new HeroVO();
            heroVO.Id = heroProto.HeroId;
            heroVO.PlayerId = heroProto.PlayerId;
            heroVO.ConfigId = heroProto.ConfigId.Value;
            heroVO.Level = heroProto.Level.Value;
            heroVO.StarValue = heroProto.StarValue.Value;
            heroVO.Xp = heroProto.Xp.Value;
            heroVO.Favorite = heroProto.Favorite.Value;
            if (heroProto.SkillSlot != null)
            {
                SetSkills(heroVO, heroProto.SkillSlot);
            }
            else
            {
                heroVO.Skills = new InternalList<SkillVO>();
            }
            SetRunes(heroVO, heroProto.RuneSlot);
            return heroVO;
        }

        /// <summary>
        /// Replaces the skill list and appends in the fixed order Basic, Awakened, Ultimate,
        /// Leader, Extra. A null slot is skipped, so with Awakened missing the Ultimate skill sits
        /// at index 1, and a position cannot be relied on to identify a slot.
        /// </summary>
        internal static void SetSkills(HeroVO vo, Com.Elroria.Riftworlds.Protobuf.Data.Entities.SkillSlotProto skills)
        {
            vo.Skills = new();
            CreateSkillVO(vo, skills.Basic);
            CreateSkillVO(vo, skills.Awakened);
            CreateSkillVO(vo, skills.Ultimate);
            CreateSkillVO(vo, skills.Leader);
            CreateSkillVO(vo, skills.Extra);
        }

        internal static void CreateSkillVO(HeroVO vo, Com.Elroria.Riftworlds.Protobuf.Data.Entities.SkillProto skill)
        {
            if (skill != null)
            {
                vo.Skills.Add(new SkillVO(skill.ConfigId, skill.Level, skill.Unlock));
            }
        }

        /// <summary>
        /// A null rune slot message leaves the current runes unchanged; otherwise the list is
        /// cleared and refilled with six entries in square, cross, triangle, star, diamond, flower
        /// order.
        /// </summary>
        internal static void SetRunes(HeroVO vo, RuneSlotProto heroRunes)
        {
            if (vo.EquippedRunes == null)
            {
                vo.EquippedRunes = new InternalList<RuneVO>();
            }
            if (heroRunes == null)
            {
                return;
            }
            vo.EquippedRunes.Clear();
            vo.EquippedRunes.Add(RuneVO.CreateWithProto(heroRunes.RuneSqure));
            vo.EquippedRunes.Add(RuneVO.CreateWithProto(heroRunes.RuneCross));
            vo.EquippedRunes.Add(RuneVO.CreateWithProto(heroRunes.RuneTriangle));
            vo.EquippedRunes.Add(RuneVO.CreateWithProto(heroRunes.RuneStar));
            vo.EquippedRunes.Add(RuneVO.CreateWithProto(heroRunes.RuneDiamond));
            vo.EquippedRunes.Add(RuneVO.CreateWithProto(heroRunes.RuneFlower));
        }

        /// <summary>
        /// Id and Skills are never changed here, and PlayerId is always overwritten; for example, a
        /// proto whose Xp wrapper is null keeps the current Xp while the other present fields are
        /// copied.
        /// </summary>
        internal void UpdateWithProto(HeroProto heroProto)
        {
            PlayerId = heroProto.PlayerId;
            if (heroProto.ConfigId != null)
            {
                ConfigId = heroProto.ConfigId.Value;
            }
            if (heroProto.Level != null)
            {
                Level = heroProto.Level.Value;
            }
            if (heroProto.StarValue != null)
            {
                StarValue = heroProto.StarValue.Value;
            }
            if (heroProto.Xp != null)
            {
                Xp = heroProto.Xp.Value;
            }
            if (heroProto.Favorite != null)
            {
                Favorite = heroProto.Favorite.Value;
            }
            SetRunes(this, heroProto.RuneSlot);
        }

        public override string ToString()
        {
            return $"Id: {Id} StarValue: {StarValue} ConfigId: {ConfigId} Favorite: {Favorite} Level: {Level}";
        }
        
        /// <summary>
        /// Unique id of the hero.
        /// </summary>
        public long Id { get; internal set; }
        /// <summary>
        /// Id of the player which owns this hero.
        /// </summary>
        public long PlayerId { get; internal set; }
        /// <summary>
        /// Star value of the hero.
        /// </summary>
        public int StarValue { get; internal set; }
        /// <summary>
        /// Experience of the hero.
        /// </summary>
        public int Xp { get; internal set; }
        /// <summary>
        /// Should be id of hero prototype which exists in GameConfigData.
        /// </summary>
        public int ConfigId { get; internal set; }
        /// <summary>
        /// Current level of the hero.
        /// </summary>
        public int Level { get; internal set; }
        /// <summary>
        /// Information if hero is set as favorite.
        /// </summary>
        public bool Favorite { get; internal set; }
        /// <summary>
        /// Equipped runes.
        /// </summary>
        public InternalList<RuneVO> EquippedRunes { get; internal set; }
        /// <summary>
        /// Skills that hero has.
        /// </summary>
        public InternalList<SkillVO> Skills { get; internal set; }
    }
}
