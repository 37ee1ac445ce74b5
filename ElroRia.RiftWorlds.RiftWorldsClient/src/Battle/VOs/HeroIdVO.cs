/*
 * Mutable value type pairing an int InGameId with a long HeroId, copied on every assignment.
 */
namespace ElroRia.RiftWorlds.RiftWorldsClient.Battle.VOs
{
    public struct HeroIdVO
    {
        public int  InGameId;
        public long HeroId;
    }
}
