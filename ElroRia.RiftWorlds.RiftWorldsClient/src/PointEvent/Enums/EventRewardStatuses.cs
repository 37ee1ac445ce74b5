/*
 * Explicit values 0 to 2 keep each status's number fixed.
 */
namespace ElroRia.RiftWorlds.RiftWorldsClient.PointEvent.Enums
{
    public enum EventRewardStatuses
    {
        Unearned            = 0,
        Earned              = 1,
        Received            = 2
    }
}
