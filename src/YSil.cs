/*
 * The worker threads: YRunnable is what a thread runs, and YSil is a background thread started
 * from a ThreadStart, which the vocoder window aborts when it closes and the recorder joins when
 * it stops.
 */
using System.Threading;

namespace QuaviNor
{
    public interface YRunnable
    {
        void Run();
    }

    public class YSil
    {
        private Thread thread;

        public YSil(ThreadStart start)
        {
            thread = new Thread(start);
            thread.IsBackground = true;
        }

        public void Start()
        {
            thread.Start();
        }

        public void Abort()
        {
            thread.Abort();
        }

        public bool IsAlive
        {
            get { return thread.IsAlive; }
        }

        public void Join()
        {
            thread.Join();
        }
    }
}
