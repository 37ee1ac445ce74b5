/*
 * Holds items in a circular array: frontIndex marks the oldest item, endIndex the last occupied
 * slot and Count how many lie between. Indices wrap through GetNextIndex and GetPrevIndex, and
 * ExpandDataStore doubles the array while keeping the items in order.
 */
using System;

namespace ElroRia.RiftWorlds.GeneralUtilities
{
    public class SortedQueue<T> where T : IComparable<T>
    {
        public int Count { get; private set; }

        public bool IsEmpty
        {
            get { return Count <= 0; }
        }

        private const int DefaultInitialCapacity = 8;

        private T[] data;
        private int frontIndex;
        private int endIndex;

        public SortedQueue() : this(DefaultInitialCapacity)
        {

        }

        public SortedQueue(int initialCapacity)
        {
            Count = 0;
            frontIndex = 0;
            endIndex = 0;
            data = new T[initialCapacity];
        }

        public T Dequeue()
        {
            // An empty queue returns default(T) instead of throwing, so null or 0 can't be told
            // apart from a stored default value.
            if (IsEmpty)
                return default(T);

            T valueToReturn = data[frontIndex];

            frontIndex = GetNextIndex(frontIndex);

            Count--;

            return valueToReturn;
        }

        public T Peek()
        {
            if (IsEmpty)
                return default(T);

            return data[frontIndex];
        }

        public void Clear()
        {
            frontIndex = 0;
            endIndex = 0;
            Count = 0;
        }

        private void ExpandDataStore()
        {
            var newStorage = new T[data.Length*2];
            if (endIndex >= frontIndex)
            {
                Array.Copy(data, newStorage, data.Length);
            }
            else
            {
                // Wrapped case, with capacity 4, front 2 and end 1: the items at 2 and 3 move to 0
                // and 1, those at 0 and 1 move to 2 and 3, giving front 0 and end 3.
                Array.Copy(data, frontIndex, newStorage, 0, data.Length - frontIndex);
                Array.Copy(data, 0, newStorage, data.Length - frontIndex, endIndex + 1);
                frontIndex = 0;
                endIndex = Count - 1;
            }
            data = newStorage;
        }

        private int GetNextIndex(int index)
        {
            index++;

            // With capacity 8, index 7 + 1 wraps to 0.
            index = index % data.Length;

            return index;
        }

        private int GetPrevIndex(int index)
        {
            index--;

            if (index < 0)
            {
                index += data.Length;
            }

            return index;
        }
    }
}
