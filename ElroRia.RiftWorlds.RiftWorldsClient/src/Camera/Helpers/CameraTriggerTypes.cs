/*
 * Three camera trigger kinds, implicitly numbered 0 through 2.
 */
namespace ElroRia.RiftWorlds.RiftWorldsClient.Camera.Helpers
{
    public enum CameraTriggerTypes
    {
        Attack,
        Death,
        Ultimate
    }
}
