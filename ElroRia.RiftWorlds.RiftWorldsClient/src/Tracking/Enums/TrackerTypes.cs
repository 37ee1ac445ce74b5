/*
 * Tracker kinds GGSBI and GRAC; GGSBI is the default zero value.
 */
namespace ElroRia.RiftWorlds.RiftWorldsClient.Tracking.Enums
{
    public enum TrackerTypes
    {
        GGSBI,
        GRAC
    }
}
