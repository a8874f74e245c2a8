/*
 * First-in first-out queues: YQueue of bytes and YDoubleQueue of samples. A read takes as many
 * items as are there, up to the count asked for, and returns that number.
 */
using System;
using System.Collections.Generic;

namespace QuaviNor
{
    public class YFifo<T>
    {
        private List<T> items = new List<T>();

        public void Write(T[] b, int off, int len)
        {
            lock (items)
            {
                items.AddRange(new ArraySegment<T>(b, off, len));
            }
        }

        public int Read(T[] b)
        {
            return Read(b, 0, b.Length);
        }

        public int Read(T[] b, int off, int len)
        {
            lock (items)
            {
                int n = Math.Min(len, items.Count);
                items.CopyTo(0, b, off, n);
                items.RemoveRange(0, n);
                return n;
            }
        }

        protected int Count()
        {
            lock (items)
            {
                return items.Count;
            }
        }
    }

    public class YQueue : YFifo<byte>
    {
        public int QueueSizeInBytes() { return Count(); }
    }

    public class YDoubleQueue : YFifo<double>
    {
        public int QueueSizeInSamples() { return Count(); }
    }
}
