using System;
using System.Collections.Generic;
using System.Linq;

namespace ElroRia.RiftWorlds.Communication.Signals
{
	/// <summary>
	/// Three-value signal whose removals are queued and applied only at the start of the next
	/// Dispatch or AddListener.
	/// </summary>
	public class Signal<T, U, V> : BaseSignal
	{
		#region Private members

		private readonly List<Action<T, U, V>> listenerList;
        private readonly List<KeyValuePair<Type, Action<T, U, V>>> listenerPairs;
		private readonly List<Action<T, U, V>> pendingRemovalListeners;
        private readonly List<KeyValuePair<Type, Action<T, U, V>>> pendingRemovalListenerTypes; 
		private bool removeAllListenersRequested;

		#endregion

		#region Constructor

		public Signal()
		{
			this.listenerList = new List<Action<T, U, V>>();
            this.listenerPairs = new List<KeyValuePair<Type, Action<T, U, V>>>();
            this.pendingRemovalListeners = new List<Action<T, U, V>>();
            this.pendingRemovalListenerTypes = new List<KeyValuePair<Type, Action<T, U, V>>>();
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
		public virtual void Dispatch(T data1, U data2, V data3)
		{
			// Queued removals and a pending remove-all are applied first, so listeners removed
			// since the last broadcast are not called.
			PerformPendingListenersRemoval();
            
            int listenerIndex = 0;
            // The count is read once, so a listener added by a type during this broadcast is not
            // called until the next one.
            KeyValuePair<Type, Action<T, U, V>>[] pairSnapshot = listenerPairs.ToArray();
            int listenerCount = pairSnapshot.Length;

            // Type-keyed listeners are always called before the plain listeners.
            for (listenerIndex = 0; listenerIndex < listenerCount; listenerIndex++)
            {
                pairSnapshot[listenerIndex].Value(data1, data2, data3);
            }

            // The plain list is copied too; an AddListener call made by a listener applies
            // queued removals to the list, not to this copy.
            Action<T, U, V>[] listenerSnapshot = listenerList.ToArray();
            listenerCount = listenerSnapshot.Length;

			for (listenerIndex = 0; listenerIndex < listenerCount; listenerIndex++)
			{
				listenerSnapshot[listenerIndex](data1, data2, data3);
			}
		}

		/// <summary>
		/// Checks if the listener is added in the signal.
		/// It is useful when the object needs to subscribe on the signal triggered by another object. 
		/// </summary>
		public bool HasListener (Action<T, U, V> listener)
		{
			// A listener queued for removal already counts as absent, even though it stays in the
			// list until the next flush.
			return this.listenerList.Contains (listener) && !this.pendingRemovalListeners.Contains (listener);
		}

		#region Adding or removing listeners

		/// <summary>
		/// Adds the listener to the Signal.
		/// </summary>
		/// <param name="listener">The signature matching listener</param>
		public virtual void AddListener(Action<T, U, V> listener)
		{
			// Flushing first means that a listener removed and then added again before the next
			// broadcast keeps its new entry.
			PerformPendingListenersRemoval();

			// Duplicates are allowed, and the same delegate added twice is called twice per
			// broadcast.
			this.listenerList.Add(listener);
		}

		/// <summary>
		/// Removes the listener to the Signal 
		/// It will be effective at the next broadcast, so the current dispatching won't be affected. 
		/// </summary>
		public virtual void RemoveListener(Action<T, U, V> listener)
		{
			// Only queued; nothing changes until the next Dispatch or AddListener, and removing an
			// unknown listener is harmless.
			this.pendingRemovalListeners.Add(listener);
		}

        /// <summary>
        /// Adds the listener to the Signal.
        /// </summary>
        /// <param name="listenerType">The type used as the listener's key</param>
        /// <param name="listenerAction">The signature matching listener</param>
        public virtual void AddListener(Type listenerType, Action<T, U, V> listenerAction)
        {
            // Flushed first so that a pair queued for removal does not block re-adding under the
            // same type.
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

            // Only one listener is kept per type; a second add with that type is silently ignored
            // and the first action stays.
            if (!exists)
            {
                this.listenerPairs.Add(new KeyValuePair<Type, Action<T, U, V>>(listenerType, listenerAction));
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

            // An unknown type is ignored; the loop's break leaves the index on the match.
            if (exists)
            {
                var itemToRemove = listenerPairs[listenerIndex]; 

                // The action is also queued against the plain list, so an equal delegate added
                // there is removed too.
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
			// Only a flag; the lists are cleared at the next Dispatch or AddListener.
			this.removeAllListenersRequested = true;
		}

        #endregion

		#endregion

		#region Flag acknoledgement methods

        /// <summary>
        /// Removes the pending listeners.
        /// </summary>
        private void PerformPendingListenersRemoval()
        {
			// Remove-all supersedes queued removals, which are simply discarded.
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
					Action<T, U, V> listenerToRemove = pendingRemovalListeners[ii];
					// List.Remove drops only the first equal entry, so one queued removal undoes
					// one of several duplicate adds.
					this.listenerList.Remove(listenerToRemove);
				}

                for (int iii = 0; iii < this.pendingRemovalListenerTypes.Count; iii++)
                {
                    KeyValuePair<Type, Action<T, U, V>> listenerToRemove = pendingRemovalListenerTypes[iii];
                    this.listenerPairs.Remove(listenerToRemove); 
                }

                CleanPendingListeners();
			}
        }

        /// <summary>
        /// Cleans the removal and flags intern variables.
        /// </summary>
		private void CleanPendingListeners()
		{
			this.pendingRemovalListeners.Clear();
            this.pendingRemovalListenerTypes.Clear();
		}

        #endregion
	}
}
