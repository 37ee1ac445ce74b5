/*
 * Three interchangeable sources of MemoryStream objects: a locked stack, an unlocked stack for one
 * thread, and one that always allocates. Pop makes a new stream when nothing is stored, and Push
 * keeps a stream for reuse. Dispose drops the stored streams without disposing them.
 */
using System.Collections.Generic;
using System.IO;

namespace SilentOrbit.ProtocolBuffers
{
    public class ThreadSafeStack : IMemoryStreamStack
    {
        Stack<MemoryStream> stack = new Stack<MemoryStream>();

        public MemoryStream Pop()
        {
            // Locks on the private stack, so Pop, Push and Dispose called from different threads
            // run one at a time.
            lock (this.stack)
            {
                MemoryStream stream;
                if (this.stack.Count == 0)
                    stream = new MemoryStream();
                else
                    stream = this.stack.Pop();

                return stream;
            }
        }

        public void Push(MemoryStream stream)
        {
            lock (this.stack)
            {
                // Streams are kept as they are, so Pop returns them with their old length and
                // position.
                this.stack.Push(stream);
            }
        }

        public void Dispose()
        {
            lock (this.stack)
            {
                this.stack.Clear();
            }
        }
    }

    public class ThreadUnsafeStack : IMemoryStreamStack
    {
        Stack<MemoryStream> stack = new Stack<MemoryStream>();

        public MemoryStream Pop()
        {
            if (this.stack.Count == 0)
                return new MemoryStream();

            return this.stack.Pop();
        }

        public void Push(MemoryStream stream)
        {
            this.stack.Push(stream);
        }

        public void Dispose()
        {
            this.stack.Clear();
        }
    }

    public class AllocationStack : IMemoryStreamStack
    {
        public MemoryStream Pop()
        {
            return new MemoryStream();
        }

        /// <summary>
        /// Keeps nothing, so every Pop allocates.
        /// </summary>
        public void Push(MemoryStream stream)
        {

        }

        public void Dispose() { }
    }
}
