/*
 * A lock handle holds its type, its owner and the context that stores it. Clear removes the lock
 * from the context and detaches from the optional unlock signal. That signal's listener calls
 * Clear, so a lock ends either by an explicit Clear or by the signal being dispatched.
 */
using ElroRia.RiftWorlds.Communication.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.UICommunication.Helpers
{
    public class Lock
    {
        private InteractionLock.ILockContext context;

        private InteractionLock.LockTypes lockType;

        public InteractionLock.LockTypes LockType
        {
            get { return lockType; }
        }


        private Signal unlockSignal;

        private InteractionLock.LockOwners owner;

        public InteractionLock.LockOwners Owner
        {
            get { return owner; }
        }


        /// <summary>
        /// The constructor does not store the lock in the context. InteractionLockService.Add does
        /// that right after construction.
        /// </summary>
        public Lock(InteractionLock.ILockContext context, InteractionLock.LockTypes lockType, InteractionLock.LockOwners owner, Signal unlockSignal = null)
        {
            this.context = context;
            this.lockType = lockType;
            this.unlockSignal = unlockSignal;
            this.owner = owner;
            if (unlockSignal != null)
                unlockSignal.AddListener(OnUnlockSignalDispatched);
        }

        /// <summary>
        /// Removing from the context triggers that context's state update. The listener is removed
        /// so a later dispatch does not clear this lock again.
        /// </summary>
        public void Clear()
        {
            context.Remove(this);
            if (unlockSignal != null)
                unlockSignal.RemoveListener(OnUnlockSignalDispatched);
        }

        private void OnUnlockSignalDispatched()
        {
            Clear();
        }
    }
}
