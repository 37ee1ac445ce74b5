/*
 * Declares ApplyDamageSignal, which carries an AttackVO, and the command that applies that attack.
 * The command acts only in the Fight battle phase. It looks up the attacker and target adapters
 * through HeroSpawnService and lowers the target's health. It records the resulting
 * HeroHealthChangedVO on both heroes and broadcasts it. When health reaches zero it also kills the
 * target and dispatches HeroDiedSignal.
 */
using ElroRia.RiftWorlds.Communication.Commands;

namespace ElroRia.RiftWorlds.RiftWorldsClient
{
    public class ApplyDamageSignal : Communication.Signals.Signal<Battle.VOs.AttackVO> { }
}

namespace ElroRia.RiftWorlds.RiftWorldsClient.Battle.Commands
{
	internal class ApplyDamageCommand : Command<VOs.AttackVO>
	{
        public override void Execute(VOs.AttackVO attackVo)
		{
            Model.BattleModel battleModel = Communication.Manage.ModelRegistry.Get<Model.BattleModel>();

            if (battleModel.Phase == Helpers.BattlePhases.Fight)
            {
                ApplyDamage(attackVo);
            }
        }

        private void ApplyDamage(VOs.AttackVO attackVo)
        {
            var attacker = Communication.ServiceRegistry.Get<Battlefield.Services.HeroSpawnService>().GetHero<Helper.HeroAdapter>(attackVo.AttackerId);
            Helper.HeroAdapter target = Communication.ServiceRegistry.Get<Battlefield.Services.HeroSpawnService>().GetHero<Helper.HeroAdapter>(attackVo.TargetId);

            // The attack is dropped silently when either hero is missing, the attack is blocked,
            // or the target is dead or invincible.
            if (target == null || attacker == null || attackVo.Blocked || !target.IsAlive || target.IsInvincible)
            {
                return;
            }

            float oldHealthValue = target.Health;

            // Damage is subtracted from the flat bonus rather than written as the final value, so
            // Health can still apply its other modifiers. The real change is then measured as new
            // minus old, which is negative when health drops.
            target.Health.FlatBonusValue -= attackVo.DamageAmount;
            float damageAfterModifiers = target.Health - oldHealthValue;

            HeroHealthChangedVO healthChangedVo = new HeroHealthChangedVO(attacker.InGameId, target.InGameId, attackVo.AttackType, attackVo.DamageType, damageAfterModifiers, attackVo.CriticalHit);

            target.HeroBattleVO.LastReceivedAttack = healthChangedVo;
            
            attacker.HeroBattleVO.LastAttack = healthChangedVo;

            Communication.Manage.SignalRegistry<HeroHealthChangedVO>.Get<HeroHealthChangedSignal>().Dispatch(healthChangedVo);

            // The health-changed signal has already gone out before Die runs. Listeners therefore
            // see the killing blow before the death signal.
            if(target.Health <= 0)
            {
                target.Die();
                Communication.Manage.SignalRegistry<HeroHealthChangedVO>.Get<HeroDiedSignal>().Dispatch(healthChangedVo);
            }
        }
    }
}
