/*
 * Kills a hero by clearing its local invincibility modifier. It then sends an ApplyDamageSignal
 * attack in which the hero deals 100000 magic damage to itself.
 */
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.GeneralUtilities.ModifiableValues;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Battle.Commands.Cheats
{
	internal class KillBattleEntityCheatCommand : Command<int>
	{
        public override void Execute(int inGameId)
        {
            // The id must resolve to a spawned hero, because the result is used without a null
            // check.
            var hero = Communication.ServiceRegistry.Get<Battlefield.Services.HeroSpawnService>().GetHero<Helper.HeroAdapter>(inGameId);
            
            // This must come first, because ApplyDamageCommand ignores attacks on invincible
            // targets.
            hero.IsInvincible.SetModifier(BattleBoolModifiers.Local, false);

            // Attacker and target are the same id, so the damage command finds both adapters. The
            // damage still lands only in the Fight phase.
            VOs.AttackVO attackVo = new VOs.AttackVO()
            {
                AttackerId = inGameId,
                TargetId = inGameId,
                AttackType = global::ElroRia.RiftWorlds.RiftWorldsClient.Balancing.Helpers.AttackTypes.Skill,
                DamageType = Helpers.DamageTypes.MagicDamage,
                DamageAmount = 100000f,
                CriticalHit = true,
                Blocked = false
            };

            Communication.Manage.SignalRegistry<VOs.AttackVO>.Get<ApplyDamageSignal>().Dispatch(attackVo);
        }
    }
}
