/*
 * Keeps active locks per owner in two dictionaries. Invisible locks block interaction, and visible
 * locks show the loading overlay. Add, Remove and RemoveAllWithOwner each recompute whether any
 * owner still has a lock in each dictionary. Both resulting flags are then pushed through
 * InteractionLockHelper. Lock handles returned by Add call back into Remove when cleared, which
 * keeps the lists and the UI state in step.
 */
using System.Collections.Generic;
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Services;
using ElroRia.RiftWorlds.GeneralUtilities.Collections.impl;
using ElroRia.RiftWorlds.GeneralUtilities.Logging;
using ElroRia.RiftWorlds.Communication.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.UICommunication.Helpers;

namespace ElroRia.RiftWorlds.RiftWorldsClient.UICommunication.InteractionLock
{
    public class InteractionLockService : BaseService, ILockContext
    {
        /// <summary>
        /// Keyed by the owner cast to int. Add and Remove expect the owner to be one of the three
        /// registered in the constructor.
        /// </summary>
        private IteratableDictionary<int, List<Lock>> interactionLocks = new IteratableDictionary<int, List<Lock>>();
        private IteratableDictionary<int, List<Lock>> loadingOverlayLocks = new IteratableDictionary<int, List<Lock>>();

        public InteractionLockService()
        {
            //interactionLocks
            interactionLocks.Add((int) LockOwners.NetworkRequestSystem, new List<Lock>());
            interactionLocks.Add((int) LockOwners.ContentDownloader, new List<Lock>());
            interactionLocks.Add((int) LockOwners.InitializationSystem, new List<Lock>());
            
            //loadingOverlayLocks
            loadingOverlayLocks.Add((int) LockOwners.NetworkRequestSystem, new List<Lock>());
            loadingOverlayLocks.Add((int) LockOwners.ContentDownloader, new List<Lock>());
            loadingOverlayLocks.Add((int) LockOwners.InitializationSystem, new List<Lock>());
        }

        /// <summary>
        /// The lock subscribes to the unlock signal in its constructor, before it is stored. A type
        /// other than Visible or Invisible is stored in neither dictionary, but UpdateState still
        /// runs.
        /// </summary>
        public Lock Add(LockTypes type, LockOwners owner, Signal unlockSignal = null)
        {
            Lock lockObj = new Lock(this, type, owner, unlockSignal);
            List<Lock> locks;

            switch (lockObj.LockType)
            {
                case LockTypes.Visible:
                    locks = loadingOverlayLocks[(int) owner];
                    locks.Add(lockObj);
                    break;

                case LockTypes.Invisible:
                    locks = interactionLocks[(int) owner];
                    locks.Add(lockObj);
                    break;
            }

            UpdateState();
            return lockObj;
        }

        /// <summary>
        /// Finds the list from the lock's own type and owner. Listener detachment is left to
        /// Lock.Clear.
        /// </summary>
        public void Remove(Lock lockObj)
        {
            List<Lock> list = null;
            switch (lockObj.LockType)
            {
                case LockTypes.Visible:
                    list = loadingOverlayLocks[(int) lockObj.Owner];
                    break;

                case LockTypes.Invisible:
                    list = interactionLocks[(int) lockObj.Owner];
                    break;
            }
            list.Remove(lockObj);
            UpdateState();
        }

        /// <summary>
        /// Empties the lists directly without calling Clear on the locks, so their unlock-signal
        /// listeners stay attached. A later dispatch then calls Remove, which finds nothing to
        /// remove and only recomputes state.
        /// </summary>
        public void RemoveAllWithOwner(LockOwners owner)
        {
            List<Lock> list = null;
            if (interactionLocks.TryGetValue((int) owner, out list))
            {
                list.Clear();
            }
            if (loadingOverlayLocks.TryGetValue((int) owner, out list))
            {
                list.Clear();
            }
            UpdateState();
        }

        /// <summary>
        /// Covers the same three owners the constructor registers.
        /// </summary>
        public void RemoveAll()
        {
            RemoveAllWithOwner(LockOwners.NetworkRequestSystem);
            RemoveAllWithOwner(LockOwners.ContentDownloader);
            RemoveAllWithOwner(LockOwners.InitializationSystem);
        }

        /// <summary>
        /// Each loop stops at the first owner with a non-empty list. Example: the network list is
        /// empty and the content-downloader list holds one lock, which gives true. Both flags are
        /// sent on every call, even when unchanged.
        /// </summary>
        private void UpdateState()
        {
            bool lockInvisible = false;
            foreach (KeyValuePair<int, List<Lock>> pair in interactionLocks)
            {
                lockInvisible = pair.Value.Count > 0;
                if (lockInvisible)
                    break;
            }

            // Queued before the overlay flag, since both helpers post onto the main thread.
            InteractionLockHelper.Lock(lockInvisible);

            bool showLoadingOverlay = false;
            foreach (KeyValuePair<int, List<Lock>> pair in loadingOverlayLocks)
            {
                showLoadingOverlay = pair.Value.Count > 0;
                if (showLoadingOverlay)
                    break;
            }

            Log.Info(LogCategory.UI, 3, "Loading Overlay State: [Invisible Screen Lock]: " + lockInvisible + " [Loading Overlay]: " + showLoadingOverlay);
            InteractionLockHelper.SetLoadingOverlayEnabled(showLoadingOverlay);
        }
    }
}
