/*
 * Tutorial characters stored in one byte; the values are explicit, so reordering the members keeps
 * their numbers.
 */
namespace ElroRia.RiftWorlds.RiftWorldsClient.Tutorial.Enums
{
    public enum Characters : byte
    {
        Sofia = 0,
        ForestQueen = 1,
        IceQueen = 2,
        OrcQueen = 3,
        SkyQueen = 4,
        FireQueen = 5,
        CreatorKing = 6,
        SofiaArmsCrossed = 7
    }
}
