/*
 * Systems that can own an interaction lock; InitializationSystem is the zero value.
 */
namespace ElroRia.RiftWorlds.RiftWorldsClient.UICommunication.InteractionLock
{
    public enum LockOwners
    {
        InitializationSystem,
	    NetworkRequestSystem,
        ContentDownloader,
    }
}
