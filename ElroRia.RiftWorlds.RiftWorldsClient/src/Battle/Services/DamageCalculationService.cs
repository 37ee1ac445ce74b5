/*
 * Turns skill hits into damage and heal values and applies damage to heroes. CreateAttack rolls a
 * critical hit once, picks a formula by damage type, packs the result into an AttackVO and
 * dispatches HeroReceivedAttackSignal; it does not touch health. SetHealth takes such an AttackVO,
 * looks up both heroes through HeroSpawnService, applies the amount to the target's health and
 * dispatches the health-changed signal, plus the died signal when health reaches zero or below.
 * CreateHeal only computes a HealVO and dispatches nothing. All three signals are resolved once in
 * the constructor and reused by each call.
 */
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.GeneralUtilities;
using ElroRia.RiftWorlds.GeneralUtilities.Logging;
using ElroRia.RiftWorlds.RiftWorldsClient.Balancing.Helpers;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Helpers;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Helper;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Model.Interfaces;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.Battlefield.Services;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Battle.Services
{
    public class DamageCalculationService : BaseService
    {
        private HeroReceivedAttackSignal heroReceivedAttackSignal;
        private HeroHealthChangedSignal heroHealthChangeSignal;
        private HeroDiedSignal heroDiedSignal;

        /// <summary>
        /// Signals are looked up once here instead of on each hit, so every later dispatch goes to
        /// the same instances.
        /// </summary>
        internal DamageCalculationService()
        {
            heroHealthChangeSignal = SignalRegistry<HeroHealthChangedVO>.Get<HeroHealthChangedSignal>();
            heroDiedSignal = SignalRegistry<HeroHealthChangedVO>.Get<HeroDiedSignal>();
            heroReceivedAttackSignal = SignalRegistry<AttackVO>.Get<HeroReceivedAttackSignal>();
        }

        /// <summary>
        ///     Creates a new attack with the attacker, target and initial values.
        /// </summary>
        /// <returns>The attack.</returns>
        /// <param name="target">Target.</param>
        /// <param name="attacker">Attacker.</param>
        /// <param name="attackType">Attack type.</param>
        /// <param name="damageType">Damage type.</param>
        /// <param name="attributeScaleFactor">Attribute scale factor.</param>
        /// <param name="initialAmount">Initial amount.</param>
        public AttackVO CreateAttack(ITarget target, IAttacker attacker, AttackTypes attackType, DamageTypes damageType, float initialAmount, float attributeScaleFactor)
        {
            bool isCriticalHit;
            // The crit is rolled before the formula is picked, so one multiplier feeds whichever
            // damage type runs, and the same roll is reported in CriticalHit.
            float critMultiplier = CalculateCriticalDamage(attacker, out isCriticalHit);
            float damageAmount;

            switch (damageType)
            {
                case DamageTypes.AttackDamage:
                    damageAmount = CalculateAttackDamage(attacker, target, initialAmount, attributeScaleFactor, critMultiplier);
                    break;
                case DamageTypes.MagicDamage:
                    damageAmount = CalculateMagicDamage(attacker, target, initialAmount, attributeScaleFactor, critMultiplier);
                    break;
                case DamageTypes.TrueDamage:
                    damageAmount = CalculateTrueDamage(attacker, initialAmount, attributeScaleFactor, critMultiplier);
                    break;
                // An unrecognized damage type falls back to the attack damage formula, though
                // DamageType in the VO keeps the original value.
                default:
                    damageAmount = CalculateAttackDamage(attacker, target, initialAmount, attributeScaleFactor, critMultiplier);
                    break;
            }

            // Blocked is always false for attacks created here.
            AttackVO attackVo = new AttackVO
            {
                AttackerId = attacker.InGameId,
                TargetId = target.InGameId,
                AttackType = attackType,
                DamageType = damageType,
                DamageAmount = damageAmount,
                CriticalHit = isCriticalHit,
                Blocked = false
            };
            // Listeners get the attack before the caller does; the target's health changes only
            // later, when SetHealth receives this VO.
            heroReceivedAttackSignal.Dispatch(attackVo);
            return attackVo;
        }

        public void SetHealth(AttackVO attackVo)
        {
            HeroAdapter attacker = ServiceRegistry.Get<HeroSpawnService>().GetHero<HeroAdapter>(attackVo.AttackerId);
            HeroAdapter target = ServiceRegistry.Get<HeroSpawnService>().GetHero<HeroAdapter>(attackVo.TargetId);
            // If either hero can't be found, the method logs and returns without changing health
            // or dispatching any signal.
            if (attacker == null || target == null)
            {
                Log.Info(LogCategory.Battle, "Null check: adapter is null, lets fix this someday!");
                return;
            }

            float healthBeforeAttack = target.Health;

            target.Health.SetFinalValue(attackVo.DamageAmount);

            // The reported change is measured from the before and after health values rather than
            // copied from DamageAmount, so it reflects what SetFinalValue actually did.
            float healthChanged = target.Health - healthBeforeAttack;

            HeroHealthChangedVO heroHealthChangedVo = new HeroHealthChangedVO(attacker.InGameId, target.InGameId, attackVo.AttackType, attackVo.DamageType, healthChanged, attackVo.CriticalHit);
            heroHealthChangeSignal.Dispatch(heroHealthChangedVo);

            // This test runs on every call, so another hit on a target already at zero or below
            // fires the died signal again, after the health-changed signal.
            if (target.Health <= 0)
            {
                heroDiedSignal.Dispatch(heroHealthChangedVo);
            }
        }

        /// <summary>
        /// Heal amount = initialAmount + attributeScaleFactor × healer AbilityPower, never
        /// critical; for example 50 + 0.5 × 200 = 150.
        /// </summary>
        public HealVO CreateHeal(ITarget target, IAttacker healer, float initialAmount, float attributeScaleFactor)
        {
            HealVO healVO = new HealVO();
            healVO.HealerId = healer.InGameId;

            if (target != null && target.IsAlive)
            {
                healVO.TargetId = target.InGameId;
                healVO.DamageAmount = initialAmount + attributeScaleFactor * healer.AbilityPower;
                healVO.Blocked = false;
                healVO.CriticalHit = false;
            }
            else
            {
                // A null or dead target yields TargetId -1, and DamageAmount, Blocked and
                // CriticalHit are not set.
                healVO.TargetId = -1;
            }

            return healVO;
        }

        /// <summary>
        /// Physical damage scales with the attacker's AttackDamage stat and is reduced by the
        /// target's Defense.
        /// </summary>
        private float CalculateAttackDamage(IAttacker attacker, ITarget target, float skillInitialDamage, float skillDamageFactor, float critMultiplier)
        {
            return CalculateDamage(skillInitialDamage
                , skillDamageFactor
                , attacker.AttackDamage.BaseValue
                , attacker.AttackDamage.BonusValue
                , attacker.AttackDamage.GetMultiplicativeModifier()
                , attacker.AttackDamage.GetAdditiveModifier()
                , critMultiplier
                , target.Defense
                );
        }

        /// <summary>
        /// Magic damage scales with the attacker's AbilityPower stat and is reduced by the target's
        /// Resistance.
        /// </summary>
        private float CalculateMagicDamage(IAttacker attacker, ITarget target, float skillInitialDamage, float skillDamageFactor, float critMultiplier)
        {
            return CalculateDamage(skillInitialDamage
                , skillDamageFactor
                , attacker.AbilityPower.BaseValue
                , attacker.AbilityPower.BonusValue
                , attacker.AbilityPower.GetMultiplicativeModifier()
                , attacker.AbilityPower.GetAdditiveModifier()
                , critMultiplier
                , target.Resistance
                );
        }

        /// <summary>
        /// True damage uses AttackDamage like physical damage but passes zero reduction, so the
        /// armor factor is exactly 1.
        /// </summary>
        private float CalculateTrueDamage(IAttacker attacker, float skillInitialDamage, float skillDamageFactor, float critMultiplier)
        {
            return CalculateDamage(skillInitialDamage
                , skillDamageFactor
                , attacker.AttackDamage.BaseValue
                , attacker.AttackDamage.BonusValue
                , attacker.AttackDamage.GetMultiplicativeModifier()
                , attacker.AttackDamage.GetAdditiveModifier()
                , critMultiplier
                , 0
                );
        }

        /// <summary>
        /// damageBonus is added unscaled, and the armor factor falls as reduction grows. Example:
        /// initial 100, factor 1.5, base 40, bonus 20 gives 180; modifiers 1 + 0 and crit 1 keep
        /// 180; reduction 500 gives 1000 / 2500 = 0.4, so damage is 72. A negative reduction pushes
        /// the factor above 1.
        /// </summary>
        private float CalculateDamage(float skillInitialDamage, float skillDamageFactor, float baseDamage,
            float damageBonus, float multiplicativeModifier, float additiveModifier, float critMultiplier,
            float damageReduction)
        {
            // DMG_SKILL * DMG_formula * (Multiplicative + Additive) * CRIT_MULTI * (ARMOR_formula)
            return (skillInitialDamage
                    + skillDamageFactor * baseDamage
                    + damageBonus)
                * (multiplicativeModifier
                    + additiveModifier)
                * critMultiplier
                * (1000f / (1000 + 3f * damageReduction));
        }

        /// <summary>
        /// Returns 1 on a normal hit and 1 + CritMultiplier on a crit. For example, CritChance 0.25
        /// with a roll of 0.2 is a crit, and CritMultiplier 0.5 then gives 1.5.
        /// </summary>
        private float CalculateCriticalDamage(IAttacker attacker, out bool isCriticalHit)
        {
            float critMultiplier = 1;

            float roll = RandomHelper.RandomFloat();
            isCriticalHit = roll <= attacker.CritChance;

            if (isCriticalHit)
            {
                critMultiplier += (float) attacker.CritMultiplier;
            }
            return critMultiplier;
        }
    }
}
