/*
 * A four-value signal that refuses use: dispatching, and adding or removing a plain listener, each
 * throw InvalidOperationException. The Type-keyed add and remove and RemoveAllListeners keep the
 * base behaviour.
 */
using System;

namespace ElroRia.RiftWorlds.Communication.Signals
{
    public class NullSignal<T, U, V, W> : Signal<T, U, V, W>
    {
        /// <summary>
        /// Throws before the base Dispatch runs, so no listener is called and queued removals stay
        /// queued.
        /// </summary>
        public override void Dispatch(T data1, U data2, V data3, W data4)
        {
            throw new System.InvalidOperationException("You can't add listeners to the NullSignal");
        }
        public override void AddListener(System.Action<T, U, V, W> listener)
        {
            throw new System.InvalidOperationException("You can't add listeners to the NullSignal");
        }

        public override void RemoveListener(System.Action<T, U, V, W> listener)
        {
            throw new System.InvalidOperationException("You can't remove listeners to the NullSignal");
        }
    }
}
