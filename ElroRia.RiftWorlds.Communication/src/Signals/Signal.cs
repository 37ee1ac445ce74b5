using System;
using System.Collections.Generic;

namespace ElroRia.RiftWorlds.Communication.Signals
{
    /// <summary>
    /// PreDispatch is only raised by subclasses calling FirePreDispatch. None of the Dispatch
    /// methods here call it.
    /// </summary>
    public class BaseSignal
    {
        #region Events

        public event Action<object[]> PreDispatch;

        #endregion

        #region Protected methods

        protected void FirePreDispatch(params object[] args)
        {
            if (PreDispatch != null)
            {
                PreDispatch(args);
            }
        }

        #endregion
    }

    /// <summary>
    /// Holds two listener lists. Type-keyed pairs allow one action per command type. Plain actions
    /// allow duplicates. Dispatch calls all pairs first, then all plain listeners.
    /// </summary>
    public class Signal : BaseSignal
    {
        #region Public methods

        public Signal()
        {
            listenerList = new List<Action>();
            listenerPairs = new List<KeyValuePair<Type, Action>>();

            pendingRemovalListeners = new List<Action>();
            pendingRemovalListenerTypes = new List<KeyValuePair<Type, Action>>();
        }

        public virtual void Dispatch()
        {
            // Pending removals are applied before looping, so the lists are not modified by this
            // method while it iterates.
            PerformPendingListenersRemoval();

            var i = 0;

            // The count is captured up front, so a listener that adds another listener during
            // dispatch does not have that one called in this pass. Such an add also applies
            // pending removals, which can shrink the list, so the loops also stop at its current end.
            var listenersCount = listenerPairs.Count;

            for (i = 0; i < listenersCount && i < listenerPairs.Count; i++)
            {
                listenerPairs[i].Value();
            }

            listenersCount = listenerList.Count;

            for (i = 0; i < listenersCount && i < listenerList.Count; i++)
            {
                listenerList[i]();
            }
        }

        public bool HasListener(Action listener)
        {
            // A listener waiting for deferred removal already counts as gone, even though it is
            // still in the list.
            return listenerList.Contains(listener) && !pendingRemovalListeners.Contains(listener);
        }

        public virtual void AddListener(Action listener)
        {
            PerformPendingListenersRemoval();

            listenerList.Add(listener);
        }

        public virtual void RemoveListener(Action listener)
        {
            // We add the listener to the "pending listeners removal" list, to prevent Invalid operation exceptions.
            // Removing something from the list while you are iterating over it is impossible.
            pendingRemovalListeners.Add(listener);
        }

        /// <summary>
        /// If a pair with this type already exists, the new action is ignored, not swapped in.
        /// </summary>
        public virtual void AddListener(Type listenerType, Action listenerAction)
        {
            PerformPendingListenersRemoval();

            var i = 0;

            var listenersCount = listenerPairs.Count;

            bool hasCommand = false;

            for (i = 0; i < listenersCount; i++)
            {
                if (listenerPairs[i].Key == listenerType)
                {
                    hasCommand = true;
                    break;
                }
            }

            if (!hasCommand)
            {
                listenerPairs.Add(new KeyValuePair<Type, Action>(listenerType, listenerAction));
            }
        }

        /// <summary>
        /// Only the first pair with the given type is queued for removal. Its action goes into both
        /// pending lists. The plain list removal then also deletes one equal plain listener, if
        /// there is one.
        /// </summary>
        public virtual void RemoveListener(Type listenerType)
        {
            var i = 0;

            var listenersCount = listenerPairs.Count;

            bool hasCommand = false;

            for (i = 0; i < listenersCount; i++)
            {
                if (listenerPairs[i].Key == listenerType)
                {
                    hasCommand = true;
                    break;
                }
            }

            if (hasCommand)
            {
                var pair = listenerPairs[i];

                pendingRemovalListeners.Add(pair.Value);
    
                pendingRemovalListenerTypes.Add(pair);
            }
        }

        public virtual void RemoveAllListeners()
        {
            // We only flag the request here and clear the lists later, to prevent Invalid operation exceptions.
            // Removing something from the list while you are iterating over it is impossible.
            removeAllListenersRequested = true;
        }
       
		#endregion
			
        #region Private methods
        
        readonly List<Action> listenerList;
		readonly List<KeyValuePair<Type, Action>> listenerPairs;
		
		readonly List<Action> pendingRemovalListeners;
		readonly List<KeyValuePair<Type, Action>> pendingRemovalListenerTypes;


        /// <summary>
        /// A remove-all request takes priority. It clears everything and drops the individual
        /// pending removals, which are then redundant.
        /// </summary>
        private void PerformPendingListenersRemoval()
        {
            if (removeAllListenersRequested)
            {
                removeAllListenersRequested = false;

                listenerList.Clear();
                listenerPairs.Clear();

                CleanPendingListeners();

                return;
            }

            var i = 0;
			for (i = 0; i < pendingRemovalListeners.Count; i++)
            {
                var removalListener = pendingRemovalListeners[i];

                // List.Remove deletes only the first equal delegate, so a listener added twice
                // needs one RemoveListener per copy.
                listenerList.Remove(removalListener);
            }
			for (i = 0; i < pendingRemovalListenerTypes.Count; i++)
            {
                var removalListenerPair = pendingRemovalListenerTypes[i];

                listenerPairs.Remove(removalListenerPair);
            }

            CleanPendingListeners();
        }

        private void CleanPendingListeners()
        {
            pendingRemovalListeners.Clear();
            pendingRemovalListenerTypes.Clear();
        }

        // Clearing the lists while they are being iterated over would throw an exception.
        // This flag defers the clearing to the next dispatch or add, to prevent app crashes.
        bool removeAllListenersRequested;
        
        #endregion
    }

    /// <summary>
    /// Acts as the placeholder for a missing registry entry. Dispatching it or adding or removing
    /// plain listeners throws. The type-keyed add and remove methods are not overridden, so those
    /// still work.
    /// </summary>
    public class NullSignal : Signal
    {
        #region Public methods

        public override void Dispatch()
        {
            throw new InvalidOperationException("You can't Dispatch NullSignal");
        }

        public override void AddListener(Action listener)
        {
            throw new InvalidOperationException("You can't add listeners to the NullSignal");
        }

        public override void RemoveListener(Action listener)
        {
            throw new InvalidOperationException("You can't remove listeners to the NullSignal");
        }

        #endregion
    }

    /// <summary>
    /// Same deferred-removal rules as the non-generic Signal, with one payload passed to every
    /// listener.
    /// </summary>
    public class Signal<T> : BaseSignal
    {
        #region Public methods

        public Signal()
        {
            listenerList = new List<Action<T>>();
            listenerPairs = new List<KeyValuePair<Type, Action<T>>>();

            pendingRemovalListeners = new List<Action<T>>();
            pendingRemovalListenerTypes = new List<KeyValuePair<Type, Action<T>>>();
        }

        public virtual void Dispatch(T data1)
        {
            PerformPendingListenersRemoval();

            var i = 0;

            var listenersCount = listenerPairs.Count;

            for (i = 0; i < listenersCount && i < listenerPairs.Count; i++)
            {
                var pair = listenerPairs[i];

                pair.Value(data1);
            }

            listenersCount = listenerList.Count;

            // Type-keyed listeners always receive the payload before plain listeners do.
            for (i = 0; i < listenersCount && i < listenerList.Count; i++)
            {
                listenerList[i](data1);
            }
        }

        public bool HasListener(Action<T> listener)
        {
            return listenerList.Contains(listener) && !pendingRemovalListeners.Contains(listener);
        }

        public virtual void AddListener(Action<T> listener)
        {
            PerformPendingListenersRemoval();

            listenerList.Add(listener);
        }

        /// <summary>
        /// The removal is applied on the next Dispatch or AddListener. Until then the listener
        /// keeps being called if the signal fires from within the current dispatch.
        /// </summary>
        public virtual void RemoveListener(Action<T> listener)
        {
            // We add the listener to the "pending listeners removal" list, to prevent Invalid operation exceptions.
            // Removing something from the list while you are iterating over it is impossible.
            pendingRemovalListeners.Add(listener);
        }

        public virtual void AddListener(Type listenerType, Action<T> listenerAction)
        {
            PerformPendingListenersRemoval();

            var i = 0;

            var listenersCount = listenerPairs.Count;

            bool hasCommand = false;

            for (i = 0; i < listenersCount; i++)
            {
                if (listenerPairs[i].Key == listenerType)
                {
                    hasCommand = true;
                    break;
                }
            }

            if (!hasCommand)
            {
                listenerPairs.Add(new KeyValuePair<Type, Action<T>>(listenerType, listenerAction));
            }
        }

        /// <summary>
        /// Only the first match is queued. Calling this twice before the next flush queues the same
        /// pair twice, and the second Remove then finds nothing.
        /// </summary>
        public virtual void RemoveListener(Type listenerType)
        {
            var i = 0;

            var listenersCount = listenerPairs.Count;

            bool hasCommand = false;

            for (i = 0; i < listenersCount; i++)
            {
                if (listenerPairs[i].Key == listenerType)
                {
                    hasCommand = true;
                    break;
                }
            }

            if (hasCommand)
            {
                var pair = listenerPairs[i];

                pendingRemovalListeners.Add(pair.Value);
    
                pendingRemovalListenerTypes.Add(pair);
            }
        }

        public virtual void RemoveAllListeners()
        {
            // We only flag the request here and clear the lists later, to prevent Invalid operation exceptions.
            // Removing something from the list while you are iterating over it is impossible.
            removeAllListenersRequested = true;
        }
       
        
        #endregion
		
        #region Private methods
        
        readonly List<Action<T>> listenerList;
		readonly List<KeyValuePair<Type, Action<T>>> listenerPairs;
		
		readonly List<Action<T>> pendingRemovalListeners;
		readonly List<KeyValuePair<Type, Action<T>>> pendingRemovalListenerTypes;

        /// <summary>
        /// Called at the start of Dispatch and AddListener, never from the removal methods. A
        /// signal that never dispatches or adds again keeps its removed listeners referenced.
        /// </summary>
        private void PerformPendingListenersRemoval()
        {
            if (removeAllListenersRequested)
            {
                removeAllListenersRequested = false;

                listenerList.Clear();
                listenerPairs.Clear();

                CleanPendingListeners();

                return;
            }

            var i = 0;
            for (i = 0; i < pendingRemovalListeners.Count; i++)
            {
                var removalListener = pendingRemovalListeners[i];

                listenerList.Remove(removalListener);
            }
            for (i = 0; i < pendingRemovalListenerTypes.Count; i++)
            {
                var removalListenerPair = pendingRemovalListenerTypes[i];

                listenerPairs.Remove(removalListenerPair);
            }

            CleanPendingListeners();
        }

        private void CleanPendingListeners()
        {
            pendingRemovalListeners.Clear();
            pendingRemovalListenerTypes.Clear();
        }

        // Clearing the lists while they are being iterated over would throw an exception.
        // This flag defers the clearing to the next dispatch or add, to prevent app crashes.
        bool removeAllListenersRequested;
        
        #endregion
    }

    /// <summary>
    /// The placeholder type returned by the registry. Its plain listener operations and Dispatch
    /// throw to expose use of an unregistered signal.
    /// </summary>
    public class NullSignal<T> : Signal<T>
    {
        #region Public methods

        public override void Dispatch(T data1)
        {
            throw new InvalidOperationException("You can't Dispatch NullSignal");
        }

        public override void AddListener(Action<T> listener)
        {
            throw new InvalidOperationException("You can't add listeners to the NullSignal");
        }

        public override void RemoveListener(Action<T> listener)
        {
            throw new InvalidOperationException("You can't remove listeners to the NullSignal");
        }

        #endregion
    }

    /// <summary>
    /// Two-payload variant. This is the type SignalRegistry&lt;T, U&gt; stores and binds commands
    /// to.
    /// </summary>
    public class Signal<T, U> : BaseSignal
    {
        #region Public methods

        public Signal()
        {
            listenerList = new List<Action<T, U>>();
            listenerPairs = new List<KeyValuePair<Type, Action<T, U>>>();

            pendingRemovalListeners = new List<Action<T, U>>();
            pendingRemovalListenerTypes = new List<KeyValuePair<Type, Action<T, U>>>();
        }

		public virtual void Dispatch(T data1, U data2)
        {
            PerformPendingListenersRemoval();

            var  i = 0;

            var listenersCount = listenerPairs.Count;

            for (i = 0; i < listenersCount && i < listenerPairs.Count; i++)
            {
                var pair = listenerPairs[i];

				// Command Execute methods bound through the registry run here, before any plain
				// listeners.
				pair.Value(data1, data2);
            }

            listenersCount = listenerList.Count;

            for (i = 0; i < listenersCount && i < listenerList.Count; i++)
            {
				listenerList[i](data1, data2);
            }
        }

        public bool HasListener(Action<T, U> listener)
        {
            return listenerList.Contains(listener) && !pendingRemovalListeners.Contains(listener);
        }

        public virtual void AddListener(Action<T, U> listener)
        {
            PerformPendingListenersRemoval();

            listenerList.Add(listener);
        }

        public virtual void RemoveListener(Action<T, U> listener)
        {
            // We add the listener to the "pending listeners removal" list, to prevent Invalid operation exceptions.
            // Removing something from the list while you are iterating over it is impossible.
            pendingRemovalListeners.Add(listener);
        }

        public virtual void AddListener(Type listenerType, Action<T, U> listenerAction)
        {
            PerformPendingListenersRemoval();

            var i = 0;

            var listenersCount = listenerPairs.Count;

            bool hasCommand = false;

            for (i = 0; i < listenersCount; i++)
            {
                if (listenerPairs[i].Key == listenerType)
                {
                    hasCommand = true;
                    break;
                }
            }

            if (!hasCommand)
            {
                listenerPairs.Add(new KeyValuePair<Type, Action<T, U>>(listenerType, listenerAction));
            }
        }

        /// <summary>
        /// Used to unbind one command type. The pair is dropped on the next Dispatch or
        /// AddListener.
        /// </summary>
        public virtual void RemoveListener(Type listenerType)
        {
            var i = 0;

            var listenersCount = listenerPairs.Count;

            bool hasCommand = false;

            for (i = 0; i < listenersCount; i++)
            {
                if (listenerPairs[i].Key == listenerType)
                {
                    hasCommand = true;
                    break;
                }
            }

            if (hasCommand)
            {
                var pair = listenerPairs[i];

                pendingRemovalListeners.Add(pair.Value);
    
                pendingRemovalListenerTypes.Add(pair);
            }
        }

        public virtual void RemoveAllListeners()
        {
            // We only flag the request here and clear the lists later, to prevent Invalid operation exceptions.
            // Removing something from the list while you are iterating over it is impossible.
            removeAllListenersRequested = true;
        }
       
		#endregion
			
        #region Private methods
        
        readonly List<Action<T, U>> listenerList;
		readonly List<KeyValuePair<Type, Action<T, U>>> listenerPairs;
		
		readonly List<Action<T, U>> pendingRemovalListeners;
		readonly List<KeyValuePair<Type, Action<T, U>>> pendingRemovalListenerTypes;


        /// <summary>
        /// A remove-all request clears both lists and discards the individual removals that were
        /// still pending.
        /// </summary>
        private void PerformPendingListenersRemoval()
        {
            if (removeAllListenersRequested)
            {
                removeAllListenersRequested = false;

                listenerList.Clear();
                listenerPairs.Clear();

                CleanPendingListeners();

                return;
            }

            var i = 0;
            for (i = 0; i < pendingRemovalListeners.Count; i++)
            {
                var removalListener = pendingRemovalListeners[i];

                listenerList.Remove(removalListener);
            }
            for (i = 0; i < pendingRemovalListenerTypes.Count; i++)
            {
                var removalListenerPair = pendingRemovalListenerTypes[i];

                listenerPairs.Remove(removalListenerPair);
            }

            CleanPendingListeners();
        }

        private void CleanPendingListeners()
        {
            pendingRemovalListeners.Clear();
            pendingRemovalListenerTypes.Clear();
        }

        // Clearing the lists while they are being iterated over would throw an exception.
        // This flag defers the clearing to the next dispatch or add, to prevent app crashes.
        bool removeAllListenersRequested;
        
        #endregion
    }
}
