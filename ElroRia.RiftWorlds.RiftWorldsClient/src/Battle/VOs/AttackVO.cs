/*
 * Plain data carrier for one attack: attacker and target ids, attack and damage types, the final
 * damage amount, and the critical-hit and blocked flags.
 */
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Helpers;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Model.Interfaces;
using ElroRia.RiftWorlds.RiftWorldsClient.Balancing.Helpers;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Battle.VOs
{
    public class AttackVO
    {
        public int TargetId;
        public int AttackerId;
        public AttackTypes AttackType;
        public DamageTypes DamageType;
        public float DamageAmount;
        public bool CriticalHit;
        public bool Blocked;
    }
}
