/*
 * Unknown is the default 0; Last is 7, the count of members before it.
 */
namespace ElroRia.RiftWorlds.RiftWorldsClient.Platform
{
    public enum Platforms
    {
        Unknown,
        Windows64,
        OSXIntel64,
        Linux64,
        Android,
        iOS,
        Windows32FacebookArcade,
        Last,
    }
}
