/*
 * Presents one hero in battle through the battle interfaces it implements, and forwards most
 * members to one of three sources. Those sources are the mutable per-battle state in HeroBattleVO,
 * the balancing and external settings in Configuration, and the hero's identity data in metaData.
 * Attribute properties read straight from HeroBattleVO, while GetBattleAttribute offers the same
 * attributes keyed by ModifiableValueTypes through a map built in the constructor. UpdatePosition,
 * UpdateTarget, the PreferredTargetType setter and Revive all write into HeroBattleVO, so every
 * holder of this adapter sees the change.
 */
#region

using System.Collections.Generic;
using ElroRia.RiftWorlds.GeneralUtilities;
using ElroRia.RiftWorlds.GeneralUtilities.MathHelper;
using ElroRia.RiftWorlds.GeneralUtilities.ModifiableValues;
using ElroRia.RiftWorlds.RiftWorldsClient.Balancing.Helpers;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Helpers;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Model.Interfaces;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.Hero.Balancing.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.Hero.Enums;
using ElroRia.RiftWorlds.RiftWorldsClient.Hero.Helpers;
using ElroRia.RiftWorlds.RiftWorldsClient.Hero.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.Hero.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.Team.Enums;

#endregion

namespace ElroRia.RiftWorlds.RiftWorldsClient.Battle.Helper
{
    public class HeroAdapter : IAttacker, ITarget, IMovable, IBattleHeroEntity, IHealable, IDamagable, IBalanceEntity,
        IBattleAttributeOwner, ISkillUser, IHeroHealthBarData
    {

        public readonly HeroStatsVO BaseHeroStats;
        public readonly HeroStatsVO RuneBonusStats;
        private readonly IHeroMetaData metaData;
        public ISkillRepository SkillRepository { get; private set; }
        public HeroBattleVO HeroBattleVO { get;  internal set; }
        public HeroConfigurationVO Configuration { get; set; }
        /// <summary>
        /// Filled once in the constructor with nine entries, each holding what the matching
        /// attribute property returned at that moment.
        /// </summary>
        private Dictionary<ModifiableValueTypes, BattleFloatAttribute> BattleAttributeMap;

        /// <summary>
        /// Plain dictionary lookup, so a ModifiableValueTypes member not among the nine added in
        /// the constructor throws KeyNotFoundException.
        /// </summary>
        public BattleFloatAttribute GetBattleAttribute(ModifiableValueTypes type) { return BattleAttributeMap[type]; }

        /// <summary>
        /// HeroId, Team, StarValue, Level and IsLeader all come from metaData, which is readonly
        /// and cannot be swapped after construction.
        /// </summary>
        public long HeroId { get { return metaData.HeroId; } }

        internal HeroAdapter(int inGameId, HeroConfigurationVO balancingData,
            ISkillRepository skillRepository, IHeroMetaData metaData, HeroBattleVO battleVo)
        {
            this.InGameId = inGameId;
            // HeroBattleVO must be assigned before the map below is filled, because each attribute
            // property reads through it.
            this.HeroBattleVO = battleVo;
            this.metaData = metaData;
            this.Configuration = balancingData;
            this.SkillRepository = skillRepository;
            BattleAttributeMap = new Dictionary<ModifiableValueTypes, BattleFloatAttribute>();
            BattleAttributeMap[ModifiableValueTypes.AttackDamage] = AttackDamage;
            BattleAttributeMap[ModifiableValueTypes.AbilityPower] = AbilityPower;
            BattleAttributeMap[ModifiableValueTypes.AttackSpeed] = AttackSpeed;
            BattleAttributeMap[ModifiableValueTypes.CritChance] = CritChance;
            BattleAttributeMap[ModifiableValueTypes.CritMultiplier] = CritMultiplier;
            BattleAttributeMap[ModifiableValueTypes.Defense] = Defense;
            BattleAttributeMap[ModifiableValueTypes.MoveSpeed] = MoveSpeed;
            BattleAttributeMap[ModifiableValueTypes.Resistance] = Resistance;
            BattleAttributeMap[ModifiableValueTypes.Health] = Health;
        }

        public int InGameId { get; private set; }

        public AttackTypes AttackType { get { return HeroBattleVO.AttackType; } }

        public Teams Team { get { return metaData.Team; } }

        public RVector3 Position { get { return HeroBattleVO.Position; } }

        public float AgentRadius { get { return Configuration.Balancing.NavMeshAgentRadius; } }

        public ITarget CurrentTarget { get { return HeroBattleVO.CurrentTarget; } }

        public HeroHealthChangedVO LastAttack { get { return HeroBattleVO.LastAttack; } }

        public bool HasTarget { get { return HeroBattleVO.CurrentTarget != null; } }

        /// <summary>
        /// Unlike most members here, this property also writes back into HeroBattleVO.
        /// </summary>
        public AttackPreferences PreferredTargetType { get { return HeroBattleVO.PreferredTargetType; }
            set { HeroBattleVO.PreferredTargetType = value; } }
        /// <summary>
        /// Stores the target only when it differs from the current one by the != comparison;
        /// passing null clears it and makes HasTarget false.
        /// </summary>
        public void UpdateTarget(ITarget target)
        {
            if (target != HeroBattleVO.CurrentTarget)
            {
                HeroBattleVO.CurrentTarget = target;
            }
        }

        public void UpdatePosition(RVector3 position) { HeroBattleVO.Position = position; }

        public RVector3 HealthBarPosition { get { return Configuration.Externals.PositionHealthbar; } }

        public int BaseHealth { get { return HeroBattleVO.BaseHealth; } }

        public int ManaCost { get { return Configuration.Balancing.BaseManaValue; } }

        public int StarValue { get { return metaData.StarValue;} }

        public int Level { get { return metaData.Level; } }

        public bool IsLeader { get { return metaData.IsLeader; } }

        public BattleFloatAttribute Health { get { return HeroBattleVO.Health; } }

        /// <summary>
        /// Read from HeroBattleVO as stored, not derived from Health here.
        /// </summary>
        public bool IsAlive { get { return HeroBattleVO.IsAlive; } }

        public BattleBoolAttribute IsInvincible { get { return HeroBattleVO.IsInvincible; } }

        /// <summary>
        /// Calls OnHeroDied on each skill except those whose category is Ultimate, which are
        /// skipped; this method does not change Health or any other attribute itself.
        /// </summary>
        public void Die()
        {
            for (var i = 0; i < HeroBattleVO.Skills.Count; i++) {
                var skill = HeroBattleVO.Skills[i];
                if (skill.Configuration.Category == SkillCategory.Ultimate) continue;
                skill.OnHeroDied();
            }
        }

        /// <summary>
        /// Overwrites the final Health value with amount regardless of its previous value, e.g.
        /// Revive(250) leaves Health at 250.
        /// </summary>
        public void Revive(float amount)
        {
            HeroBattleVO.Health.SetFinalValue(amount);
        }

        public int ConfigurationId { get { return Configuration.Id; } }
        public string PrefabPath { get { return Configuration.Externals.PathPrefab; } }
        public HeroHealthChangedVO LastReceivedAttack { get { return HeroBattleVO.LastReceivedAttack; } }
        public HeroTypes HeroType { get { return Configuration.Balancing.Type; } }
        public BattleBoolAttribute IsStunned { get { return HeroBattleVO.IsStunned; } }
        public BattleFloatAttribute Defense { get { return HeroBattleVO.Defense; } }
        public BattleFloatAttribute Resistance { get { return HeroBattleVO.Resistance; } }
        public BattleFloatAttribute AttackDamage { get { return HeroBattleVO.AttackDamage; } }
        public BattleFloatAttribute AbilityPower { get { return HeroBattleVO.AbilityPower; } }
        public BattleFloatAttribute CritChance { get { return HeroBattleVO.CritChance; } }
        public BattleFloatAttribute CritMultiplier { get { return HeroBattleVO.CritMultiplier; } }
        public BattleFloatAttribute AttackSpeed { get { return HeroBattleVO.AttackSpeed; } }
        public BattleFloatAttribute MoveSpeed { get { return HeroBattleVO.MoveSpeed; } }
    }
}
