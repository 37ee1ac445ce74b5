/*
 * Dispatches a damage signal to kill an entity, using an attack whose attacker and target are both
 * that entity. The attack carries 100000 magic skill damage and is neither critical nor blocked.
 */
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.RiftWorldsClient.Balancing.Helpers;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.VOs;
namespace ElroRia.RiftWorlds.RiftWorldsClient.Battle.Commands
{
	public class KillBattleEntityCheatCommand : Command<int>
	{
		public override void Execute(int inGameId)
		{
			AttackVO attack = new AttackVO()
			{
				AttackerId = inGameId,
				TargetId = inGameId,
				AttackType = AttackTypes.Skill,
				DamageType = Helpers.DamageTypes.MagicDamage,
				DamageAmount = 100000,
				CriticalHit = false,
				Blocked = false
			};

			SignalRegistry<AttackVO>.Get<ApplyDamageSignal>().Dispatch( attack );
		}
	}
}
