using System;
using System.Collections.Generic;

using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Helpers;
using ElroRia.RiftWorlds.GeneralUtilities.ModifiableValues;
using ElroRia.RiftWorlds.GeneralUtilities.MathHelper;
using ElroRia.RiftWorlds.RiftWorldsClient.Balancing.Helpers;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Model.Interfaces;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Helpers;
using ElroRia.RiftWorlds.RiftWorldsClient.Hero.Balancing.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.Hero.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Balancing.Entities.api;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Battle.VOs
{
    /// <summary>
    /// Battle Data of a Hero
    /// </summary>
    public class HeroBattleVO
    {
        #region Battle status

        /// <summary>
        /// Is this Hero temporarily stunned?
        /// A stunned Hero cannot receive and cause potential damage.
        /// </summary>
        public readonly BattleBoolAttribute IsStunned;

        /// <summary>
        /// Will this hero receive any damage?
        /// An invincible Hero cannot receive potential damage.
        /// </summary>
        public readonly BattleBoolAttribute IsInvincible;

        /// <summary>
        /// The target that will be attacked
        /// </summary>
        public ITarget CurrentTarget
        {
            get;
            internal set;
        }

        /// <summary>
        /// The health change of the last attack
        /// </summary>
        public HeroHealthChangedVO LastAttack
        {
            get;
            internal set;
        }

        /// <summary>
        /// The health change of the last incomming attack
        /// </summary>
        public HeroHealthChangedVO LastReceivedAttack
        {
            get;
            internal set;
        }

        /// <summary>
        /// The position of the Hero
        /// </summary>
        public RVector3 Position
        {
            get;
            internal set;
        }

        #endregion

        #region Battleattributes

        /// <summary>
        /// This Hero's attack damage.
        /// Addition of base damage and battle damage, in other words.
        /// </summary>
        public readonly BattleFloatAttribute AttackDamage;

        /// <summary>
        /// This Hero's attack speed.
        /// It briefly specifies how many attacks per second the Hero can do.
        /// (Not counting cooldowns caused by active spells for example)
        /// </summary>
        public readonly BattleFloatAttribute AttackSpeed;

        /// <summary>
        /// This Hero's ability power.
        /// Addition of base and battle ap, in other words.
        /// </summary>
        public readonly BattleFloatAttribute AbilityPower;

        /// <summary>
        /// This Hero's critical hit chance, 0..1 equals 0..100%
        /// </summary>
        public readonly BattleFloatAttribute CritChance;

        /// <summary>
        /// The critical hit multiplier.
        /// Defines how much damage is the critical this Hero makes over average damage.
        /// </summary>
        public readonly BattleFloatAttribute CritMultiplier;

        /// <summary>
        /// Defense relevant for this Hero. Added by battle defense
        /// </summary>
        public readonly BattleFloatAttribute Defense;

        /// <summary>
        /// Resistance relevant for this Hero. Added by battle defense
        /// </summary>
        public readonly BattleFloatAttribute Resistance;

        /// <summary>
        /// Health of this Hero
        /// </summary>
        public BattleFloatAttribute Health;

        /// <summary>
        /// This hero's move speed
        /// </summary>
        public readonly BattleFloatAttribute MoveSpeed;

        /// <summary>
        /// Defines how unit movements will be handled
        /// i.e. attacking, keep walking, request adapterplacement
        /// </summary>
        public UnitStates State { get; set; }

        #endregion

        #region Skills

        /// <summary>
        /// Contains all Hero skills.
        /// Incoming skills are relevant
        /// </summary>
        public readonly List<IReactSkillEntity> Skills;

        #endregion

        /// <summary>
        /// Set to false for the player's heroes when a new wave starts.
        /// </summary>
        public bool IsRemovable { get; internal set; }

        /// <summary>
        /// Calculated health rounded up, e.g. 99.1 gives 100. Heals between waves are scaled from
        /// this value.
        /// </summary>
        public int BaseHealth
        {
            get
            {
                return (int)System.Math.Ceiling(Health.GetCalculatedValue());
            }
        }

        public bool IsAlive
        {
            get { return Health > 0; }
        }

        /// <summary>
        /// Rune stats go into the bonus values. Base values stay as the hero's own stats, so hit
        /// points, attack speed and crit chance get no rune bonus here.
        /// </summary>
        public HeroBattleVO(HeroBalancingConfigurationVO config, HeroStatsVO heroStats, HeroStatsVO runeStats)
            : this(config, heroStats)
        {
            // Add rune bonus
            AttackDamage.BonusValue = runeStats.AttackDamage;
            AbilityPower.BonusValue = runeStats.AbilityPower;
            CritMultiplier.BonusValue = runeStats.CriticalDamage;
            Defense.BonusValue = runeStats.Defense;
            Resistance.BonusValue = runeStats.Resistance;
        }

        /// <summary>
        /// Every hero starts removable with a move speed of 1, whatever its stats.
        /// </summary>
        public HeroBattleVO(HeroBalancingConfigurationVO config, HeroStatsVO heroStats)
        {
            IsInvincible = new BattleBoolAttribute();
            IsStunned = new BattleBoolAttribute();
            PreferredTargetType = config.AttackPreference;
            AttackType = config.AttackType;
            IsRemovable = true;

            Health = new BattleFloatAttribute(heroStats.HitPoints);
            AttackDamage = new BattleFloatAttribute(heroStats.AttackDamage);
            AbilityPower = new BattleFloatAttribute(heroStats.AbilityPower);
            AttackSpeed = new BattleFloatAttribute(heroStats.AttackSpeed);
            CritChance = new BattleFloatAttribute(heroStats.CriticalChance);
            CritMultiplier = new BattleFloatAttribute(heroStats.CriticalDamage);
            Defense = new BattleFloatAttribute(heroStats.Defense);
            Resistance = new BattleFloatAttribute(heroStats.Resistance);
            MoveSpeed = new BattleFloatAttribute(1f);

            Skills = new List<IReactSkillEntity>();
        }

        /// <summary>
        /// Empties the list of skills
        /// </summary>
        public void UnregisterAllSkills()
        {
            Skills.Clear();
        }

        /// <summary>
        /// Register a skill
        /// </summary>
        /// <param name="skill">Skill to register</param>
        public void RegisterSkill(IReactSkillEntity skill)
        {
            // A skill already in the list is not added a second time, so registering twice has no
            // effect.
            if (!Skills.Contains(skill))
            {
                Skills.Add(skill);
            }
        }

        /// <summary>
        /// The Hero's preferred target entity type.
        /// This specifies which target should be searched for attack priority.
        /// </summary>
        public AttackPreferences PreferredTargetType
        {
            get;
            internal set;
        }

        public AttackTypes AttackType
        {
            get;
            internal set;
        }
    }
}
