/*
 * A three-value signal that rejects Dispatch and plain listener add or remove with
 * InvalidOperationException; Type-keyed listeners, HasListener and RemoveAllListeners are
 * inherited unchanged.
 */
using System;

namespace ElroRia.RiftWorlds.Communication.Signals
{
    public class NullSignal<T, U, V> : Signal<T, U, V>
    {
        /// <summary>
        /// The base Dispatch is never reached, so pending removals are not applied.
        /// </summary>
        public override void Dispatch(T data1, U data2, V data3)
        {
            throw new System.InvalidOperationException("You can't add listeners to the NullSignal");
        }
        public override void AddListener(System.Action<T, U, V> listener)
        {
            throw new System.InvalidOperationException("You can't add listeners to the NullSignal");
        }

        public override void RemoveListener(System.Action<T, U, V> listener)
        {
            throw new System.InvalidOperationException("You can't remove listeners to the NullSignal");
        }
    }
}
