/*
 * Heals a hero, but only in the Fight battle phase. It finds the target adapter and raises its
 * health by the heal amount, capped at BaseHealth. It then dispatches HeroHealthChangedSignal as a
 * Heal of magic type with no critical hit. HealVO's CriticalHit and Blocked fields are not read
 * here. The healer is passed only as an id, so it does not need a live adapter.
 */
using ElroRia.RiftWorlds.GeneralUtilities.Logging;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Helpers;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.VOs;
using System;
using static ElroRia.RiftWorlds.GeneralUtilities.Logging.Log;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Battle.Commands
{
	internal class ApplyHealCommand : Communication.Commands.Command<HealVO>
	{
        public override void Execute(HealVO healVo)
		{
            Model.BattleModel battleModel = Communication.Manage.ModelRegistry.Get<Model.BattleModel>();

            if(battleModel.Phase == Helpers.BattlePhases.Fight)
            {
                ApplyHeal(healVo);
            }
        }

        private void ApplyHeal(HealVO healVo)
        {
            Helper.HeroAdapter target = Communication.ServiceRegistry.Get<Battlefield.Services.HeroSpawnService>().GetHero<Helper.HeroAdapter>(healVo.TargetId);

            // A missing target is logged as a warning, with the current phase, instead of failing.
            if (target == null)
            {
                BattlePhases battlePhase = Communication.Manage.ModelRegistry.Get<Model.BattleModel>().Phase;

                Warning(LogCategory.Battle, 1, $"[ApplyHealCommand] Hero {healVo.HealerId} tried to heal target {healVo.TargetId} but the target adapter is null! (Battle phase: {battlePhase})");
                return;
            }

            float oldHealthValue = target.Health;

            // The value is set directly as the final value. For example, health 80, heal 50 and
            // BaseHealth 100 gives Min(130, 100) = 100.
            target.Health.SetFinalValue(Math.Min(target.Health + healVo.DamageAmount, target.BaseHealth));
            // Abs keeps the reported amount non-negative; in the example above it is 20, not the
            // requested 50.
            float damageAfterModifiers = Math.Abs(target.Health - oldHealthValue);

            HeroHealthChangedVO healthChangedVo = new HeroHealthChangedVO(healVo.HealerId, target.InGameId, global::ElroRia.RiftWorlds.RiftWorldsClient.Balancing.Helpers.AttackTypes.Heal, DamageTypes.MagicDamage, damageAfterModifiers, false);

            Communication.Manage.SignalRegistry<HeroHealthChangedVO>.Get<HeroHealthChangedSignal>().Dispatch(healthChangedVo);
        }
    }
}
