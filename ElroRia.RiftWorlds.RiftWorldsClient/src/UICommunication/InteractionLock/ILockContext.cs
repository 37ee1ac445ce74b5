/*
 * Holds interaction locks and takes back a lock passed to Remove.
 */
using ElroRia.RiftWorlds.RiftWorldsClient.UICommunication.Helpers;

namespace ElroRia.RiftWorlds.RiftWorldsClient.UICommunication.InteractionLock
{
    public interface ILockContext
	{
		void Remove(Lock lockObj);
	}
}
