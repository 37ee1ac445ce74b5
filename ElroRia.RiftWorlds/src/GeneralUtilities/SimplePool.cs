/*
 * Recycles instances of T: Get hands out a pooled instance or makes a new one and records it as
 * active, and ReturnToPool puts it back on the stack. The two optional callbacks run on the way
 * out and on the way back. RetunAllToPool moves every still-active instance back without calling
 * either callback.
 */
using System;
using System.Collections.Generic;

namespace ElroRia.RiftWorlds.GeneralUtilities
{
    public class SimplePool<T> where T : new()
    {
        private readonly Stack<T> pooledInstances;

        private readonly List<T> activeInstances;

        private readonly Action<T> onBeforeGetAction;
        private readonly Action<T> onBeforePoolAction;

        public SimplePool(int startingSize, Action<T> onBeforeGetAction, Action<T> onBeforePoolAction) : this(startingSize)
        {
            this.onBeforeGetAction = onBeforeGetAction;
            this.onBeforePoolAction = onBeforePoolAction;
        }

        public SimplePool(int startingSize)
        {
            this.activeInstances = new List<T>(startingSize);
            this.pooledInstances = new Stack<T>(startingSize);

            for (int i = 0; i < startingSize; i++)
            {
                // For reference types default(T) is null, so real instances are made; for structs
                // default(T) already equals new T().
                this.pooledInstances.Push(default(T) == null ? Activator.CreateInstance<T>() : default(T));
            }
        }


        public T Get()
        {
            // An empty stack, or a null on top of it, makes a fresh instance instead of popping.
            var instance = pooledInstances.Count == 0 || pooledInstances.Peek() == null ? Activator.CreateInstance<T>() : pooledInstances.Pop();
            this.activeInstances.Add(instance);
            if (this.onBeforeGetAction != null)
            {
                this.onBeforeGetAction.Invoke(instance);
            }
            return instance;
        }

        public void ReturnToPool(T element)
        {
            // Pushes whether or not the element came from this pool, so returning one twice puts
            // it on the stack twice.
            pooledInstances.Push(element);

            if (activeInstances.Contains(element))
            {
                activeInstances.Remove(element);
            }

            if (this.onBeforePoolAction != null)
            {
                this.onBeforePoolAction.Invoke(element);
            }
        }

        public void Clear()
        {
            pooledInstances.Clear();
        }

        public void RetunAllToPool()
        {
            while (this.activeInstances.Count>0)
            {
                this.pooledInstances.Push(this.activeInstances[this.activeInstances.Count - 1]);
                this.activeInstances.RemoveAt(this.activeInstances.Count - 1);
            }
        }
    }
}
