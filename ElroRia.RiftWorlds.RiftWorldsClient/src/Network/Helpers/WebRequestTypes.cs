/*
 * GET is fixed at 0 and POST follows as 1.
 */
namespace ElroRia.RiftWorlds.RiftWorldsClient.Network.Helpers
{
    public enum WebRequestTypes
    {
        GET = 0,
        POST
    }
}
