/*
 * Blocking is fixed at 0; NonBlocking and FireAndForget follow as 1 and 2.
 */
namespace ElroRia.RiftWorlds.RiftWorldsClient.NetworkReliability.Enums
{
    public enum NetworkRequestTypes
    {
        Blocking = 0, 
        NonBlocking,
        FireAndForget
    }
}
