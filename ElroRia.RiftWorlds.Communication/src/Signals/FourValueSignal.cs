using System;
using System.Collections.Generic;
using System.Linq;

namespace ElroRia.RiftWorlds.Communication.Signals
{
	/// <summary>
	/// Four-value signal with the same deferred removal rules as the three-value signal.
	/// </summary>
	public class Signal<T, U, V, W> : BaseSignal
	{
		#region Private members

		private readonly List<Action<T, U, V, W>> listenerList;
        private readonly List<KeyValuePair<Type, Action<T, U, V, W>>> listenerPairs;
		private readonly List<Action<T, U, V, W>> pendingRemovalListeners;
        private readonly List<KeyValuePair<Type, Action<T, U, V, W>>> pendingRemovalListenerTypes;
		private bool removeAllListenersRequested;

		#endregion

		#region Constructor

		public Signal()
		{
			this.listenerList = new List<Action<T, U, V, W>>();
            this.listenerPairs = new List<KeyValuePair<Type, Action<T, U, V, W>>>();
			this.pendingRemovalListeners = new List<Action<T, U, V, W>>();
            this.pendingRemovalListenerTypes = new List<KeyValuePair<Type, Action<T, U, V, W>>>();
		}

		#endregion

		#region Public accessors

		/// <summary>
		/// Broadcast a message.
		/// Before notifying the listeners, the pending list of listeners to
		/// remove and the RemoveAll flag are processed.
		/// </summary>
		/// <param name="data1">Data1.</param>
		/// <param name="data2">Data2.</param>
		/// <param name="data3">Data3.</param>
		/// <param name="data4">Data4.</param>
		public virtual void Dispatch(T data1, U data2, V data3, W data4)
		{
			// Queued removals and any remove-all request take effect here, before any listener
			// runs.
			PerformPendingListenersRemoval();

            int listenerIndex = 0;
            // The count is taken once, so type-keyed listeners added during this broadcast wait
            // for the next one.
            int listenerCount = listenerPairs.Count;

            // Type-keyed listeners run before the plain listeners.
            for (listenerIndex = 0; listenerIndex < listenerCount && listenerIndex < listenerPairs.Count; listenerIndex++)
            {
                listenerPairs[listenerIndex].Value(data1, data2, data3, data4);
            }

			// The plain count is also fixed; an AddListener call inside a listener can flush
			// removals and shrink the list, so the loop also stops at its current end.
			listenerCount = listenerList.Count;

			for (listenerIndex = 0; listenerIndex < listenerCount && listenerIndex < listenerList.Count; listenerIndex++)
			{
				listenerList[listenerIndex](data1, data2, data3, data4);
			}
		}

		/// <summary>
		/// Checks if the listener is added in the signal.
		/// It is useful when the object needs to subscribe on the signal triggered by another object. 
		/// </summary>
		public bool HasListener (Action<T, U, V, W> listener)
		{
			// Listeners queued for removal already count as absent here.
			return this.listenerList.Contains (listener) && !this.pendingRemovalListeners.Contains (listener);
		}

		#region Adding or removing listeners

		/// <summary>
		/// Adds the listener to the Signal.
		/// </summary>
		/// <param name="listener">The signature matching listener</param>
		public virtual void AddListener(Action<T, U, V, W> listener)
		{
			// Flushing first keeps a listener that was removed and then re-added before the next
			// broadcast.
			PerformPendingListenersRemoval();

			// Adding the same delegate twice means it is called twice per broadcast.
			this.listenerList.Add(listener);
		}

		/// <summary>
		/// Removes the listener to the Signal 
		/// It will be effective at the next broadcast, so the current dispatching won't be affected. 
		/// </summary>
		public virtual void RemoveListener(Action<T, U, V, W> listener)
		{
			// Deferred until the next Dispatch or AddListener; an unknown listener is ignored at
			// flush time.
			this.pendingRemovalListeners.Add(listener);
		}

        /// <summary>
        /// Adds the listener to the Signal.
        /// </summary>
        /// <param name="listenerType">The type used as the listener's key</param>
        /// <param name="listenerAction">The signature matching listener</param>
        public virtual void AddListener(Type listenerType, Action<T, U, V, W> listenerAction)
        {
            PerformPendingListenersRemoval();

            int listenerIndex = 0;
            int listenerCount = listenerPairs.Count;

            bool exists = false;

            for (listenerIndex = 0; listenerIndex < listenerCount; listenerIndex++)
            {
                if (listenerPairs[listenerIndex].Key == listenerType)
                {
                    exists = true;
                    break;
                }
            }

            // One entry per type; a repeated add with the same type is ignored and the first
            // action is kept.
            if (!exists)
            {
                this.listenerPairs.Add(new KeyValuePair<Type, Action<T, U, V, W>>(listenerType, listenerAction));
            }
        }

        /// <summary>
        /// Removes the listener to the Signal 
        /// </summary>
        /// <param name="listenerType">The type used as the listener's key</param>
        public virtual void RemoveListener(Type listenerType)
        {
            int listenerIndex = 0;
            int listenerCount = listenerPairs.Count;

            bool exists = false;

            for (listenerIndex = 0; listenerIndex < listenerCount; listenerIndex++)
            {
                if (listenerPairs[listenerIndex].Key == listenerType)
                {
                    exists = true;
                    break;
                }
            }

            // A missing type is a no-op; on a match the index still points at it because of the
            // break.
            if (exists)
            {
                var itemToRemove = listenerPairs[listenerIndex];

                // The plain list is also purged of an equal delegate.
                this.pendingRemovalListeners.Add(itemToRemove.Value);
                this.pendingRemovalListenerTypes.Add(itemToRemove);
            }
        }

        /// <summary>
		/// Removes all the listeners to the Signal 
		/// It will be effective at the next broadcast, so the current dispatching won't be affected. 
		/// </summary>
		public virtual void RemoveAllListeners()
		{
			// Sets a flag only; the actual clearing happens at the next flush.
			this.removeAllListenersRequested = true;
		}

		#endregion

		#endregion

		#region Flag acknoledgement methods

		private void PerformPendingListenersRemoval()
		{
			// When remove-all is pending, individual queued removals are discarded rather than
			// applied.
			if (this.removeAllListenersRequested)
			{
				this.removeAllListenersRequested = false;

				this.listenerList.Clear();
                this.listenerPairs.Clear();

				CleanPendingListeners();
			}
			else
			{
				for (int ii = 0; ii < this.pendingRemovalListeners.Count; ii++)
				{
					Action<T, U, V, W> listenerToRemove = pendingRemovalListeners[ii];
					// Each queued entry removes only the first equal occurrence.
					this.listenerList.Remove(listenerToRemove);
				}

                for (int iii = 0; iii < this.pendingRemovalListenerTypes.Count; iii++)
                {
                    KeyValuePair<Type, Action<T, U, V, W>> listenerToRemove = pendingRemovalListenerTypes[iii];
                    this.listenerPairs.Remove(listenerToRemove);
                }

				CleanPendingListeners();
			}
		}

        private void CleanPendingListeners()
        {
            this.pendingRemovalListeners.Clear();
            this.pendingRemovalListenerTypes.Clear();
        }

		#endregion
	}
}
