/*
 * A two-value signal whose Dispatch, AddListener and RemoveListener overrides all throw
 * InvalidOperationException, so a plain listener can never be attached or invoked through it.
 */
using System;

namespace ElroRia.RiftWorlds.Communication.Signals
{
    public class NullSignal<T, U> : Signal<T, U>
    {
        /// <summary>
        /// Throws at once, before any listener list is touched.
        /// </summary>
        public override void Dispatch(T data1, U data2)
        {
            throw new System.InvalidOperationException("You can't add listeners to the NullSignal");
        }

        public override void AddListener(System.Action<T, U> listener)
        {
            throw new System.InvalidOperationException("You can't add listeners to the NullSignal");
        }

        public override void RemoveListener(System.Action<T, U> listener)
        {
            throw new System.InvalidOperationException("You can't remove listeners to the NullSignal");
        }
    }
}
