/*
 * First-in first-out queues: YQueue of bytes and YDoubleQueue of samples. A read takes as many
 * items as are there, up to the count asked for, and returns that number.
 */
using System;
using System.Collections.Generic;

namespace QuaviNor
{
    public class YQueue
    {
        private List<byte> items = new List<byte>();

        public void Write(byte[] b, int off, int len)
        {
            lock (items)
            {
                items.AddRange(new ArraySegment<byte>(b, off, len));
            }
        }

        public int Read(byte[] b)
        {
            lock (items)
            {
                int n = Math.Min(b.Length, items.Count);
                items.CopyTo(0, b, 0, n);
                items.RemoveRange(0, n);
                return n;
            }
        }

        public int QueueSizeInBytes()
        {
            lock (items)
            {
                return items.Count;
            }
        }
    }

    public class YDoubleQueue
    {
        private List<double> items = new List<double>();

        public void Write(double[] d, int off, int len)
        {
            lock (items)
            {
                items.AddRange(new ArraySegment<double>(d, off, len));
            }
        }

        public int Read(double[] d)
        {
            return Read(d, 0, d.Length);
        }

        public int Read(double[] d, int off, int len)
        {
            lock (items)
            {
                int n = Math.Min(len, items.Count);
                items.CopyTo(0, d, off, n);
                items.RemoveRange(0, n);
                return n;
            }
        }

        public int QueueSizeInSamples()
        {
            lock (items)
            {
                return items.Count;
            }
        }
    }
}
