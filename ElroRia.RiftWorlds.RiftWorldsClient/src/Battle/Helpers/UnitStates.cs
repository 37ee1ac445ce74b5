/*
 * Explicit values skip 1, so casting the int 1 yields no named state.
 */
namespace ElroRia.RiftWorlds.RiftWorldsClient.Battle.Helpers
{
    public enum UnitStates
    {
        Idle      = 0,
        Running   = 2,
        Attacking = 3,
        Dying     = 4,
        LoopingSkill = 5
    }
}
