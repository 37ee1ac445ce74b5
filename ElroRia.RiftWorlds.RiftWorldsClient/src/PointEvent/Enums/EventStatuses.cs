/*
 * Two event statuses; Running is the default zero value.
 */
namespace ElroRia.RiftWorlds.RiftWorldsClient.PointEvent.Enums
{
    public enum EventStatuses
    {
        Running,
        Finished
    }
}
