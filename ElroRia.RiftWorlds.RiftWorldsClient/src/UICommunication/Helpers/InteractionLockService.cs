/*
 * Counts open UI locks in two lists chosen by lock type. Visible locks drive the loading overlay,
 * and Invisible locks drive the invisible interaction block. After every add, remove or clear,
 * UpdateState derives each flag from whether its list is non-empty and pushes both flags to
 * InteractionLockHelper.
 */
using System.Collections.Generic;
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Signals;
using ElroRia.RiftWorlds.GeneralUtilities.Logging;
using ElroRia.RiftWorlds.RiftWorldsClient.UICommunication.InteractionLock;

namespace ElroRia.RiftWorlds.RiftWorldsClient.UICommunication.Helpers
{
	public class InteractionLockService : BaseService, ILockContext
	{
		private List<Lock> interactionLocks = new List<Lock>();

		private List<Lock> loadingOverlayLocks = new List<Lock>();

		/// <summary>
		/// The Lock is built with this service as its context. A type that matches neither case is
		/// not stored, yet UpdateState still runs.
		/// </summary>
		public Lock Add(LockTypes type, Signal unlockSignal = null)
		{
			Lock lockObj = new Lock(this, type, unlockSignal);

			switch (lockObj.LockType)
			{
			case LockTypes.Visible:
				this.loadingOverlayLocks.Add(lockObj);
				break;
			case LockTypes.Invisible:
				this.interactionLocks.Add(lockObj);
				break;
			}

			this.UpdateState();
			return lockObj;
		}

		/// <summary>
		/// List.Remove drops only the first matching entry. With two Visible locks held, removing
		/// one keeps the overlay on, and removing a lock that is not held changes nothing.
		/// </summary>
		public void Remove(Lock lockObj)
		{
			switch (lockObj.LockType)
			{
			case LockTypes.Visible:
				this.loadingOverlayLocks.Remove(lockObj);
				break;
			case LockTypes.Invisible:
				this.interactionLocks.Remove(lockObj);
				break;
			}

			this.UpdateState();
		}

		/// <summary>
		/// Turns both the overlay and the interaction block off at once, whatever locks are still
		/// held elsewhere.
		/// </summary>
		public void RemoveAll()
		{
			this.loadingOverlayLocks.Clear();
			this.interactionLocks.Clear();
			this.UpdateState();
		}

		private void UpdateState()
		{
			Log.Info(LogCategory.Ui, 3, "Loading Overlay State: [Invisible Screen Lock]: " + (this.interactionLocks.Count > 0) + " [Loading Overlay]: " + (this.loadingOverlayLocks.Count > 0));
			InteractionLockHelper.Lock(this.interactionLocks.Count > 0);
			InteractionLockHelper.SetLoadingOverlayEnabled(this.loadingOverlayLocks.Count > 0);
		}
	}
}
