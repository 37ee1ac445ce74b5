/*
 * Whether an interaction lock is visible or invisible; Visible is the default.
 */
namespace ElroRia.RiftWorlds.RiftWorldsClient.UICommunication.InteractionLock
{
    public enum LockTypes
    {
        Visible,
        Invisible,
    }
}
