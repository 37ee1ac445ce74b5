/*
 * Carries one heal request. ApplyHealCommand reads TargetId, HealerId, and DamageAmount as the
 * heal size.
 */
namespace ElroRia.RiftWorlds.RiftWorldsClient.Battle.VOs
{
    public class HealVO
    {
        public int TargetId;
        public int HealerId;
        public float DamageAmount;
        public bool CriticalHit;
        public bool Blocked;
    }
}
