/*
 * Carries one health change between an attacker and a target, identified by their in-game ids,
 * together with attack type, damage type, amount and whether it was a critical hit. The same
 * record type is the payload of both the health-changed and the hero-died signals.
 */
using ElroRia.RiftWorlds.Communication.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.Balancing.Helpers;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Helpers;

namespace ElroRia.RiftWorlds.RiftWorldsClient
{
    public class HeroHealthChangedVO
    {
        public int AttackerIngameId;
        public int TargetIngameId;
        public DamageTypes DamageType;
        public AttackTypes AttackType;
        public float Amount;
        public bool CriticalHit;

        /// <summary>
        /// The internal constructor limits creation to this assembly, while the fields stay public
        /// and writable.
        /// </summary>
        internal HeroHealthChangedVO(int attackerIngameId, int targetIngameId, AttackTypes attackType, DamageTypes damageType, float amount, bool criticalHit)
        {
            AttackerIngameId = attackerIngameId;
            TargetIngameId = targetIngameId;
            AttackType = attackType;
            DamageType = damageType;
            Amount = amount;
            CriticalHit = criticalHit;
        }
    }

    public class HeroHealthChangedSignal : Signal<HeroHealthChangedVO> { }
    public class HeroDiedSignal : Signal<HeroHealthChangedVO> { }
}
