/*
 * Records from the sound input through YLineIn: the data callback queues what the device sends
 * while recording, and readBLIO blocks until a whole buffer is there.
 */
using System.Threading;

namespace QuaviNor.ZenriNex
{
    public class Recorder
    {
        private YLineIn lineIn = new YLineIn();
        private YQueue queue = new YQueue();
        private CALLBACKBUFFER callback;
        private volatile bool recording;

        public void open(int device, int channels, int rate, int bits)
        {
            callback = new CALLBACKBUFFER(OnData);
            lineIn.SetCallbackFunction(callback);
            lineIn.open(device, channels, rate, bits);
        }

        private void OnData(byte[] buffer, int length)
        {
            if (recording)
            {
                queue.Write(buffer, 0, length);
            }
        }

        public void start()
        {
            recording = true;
            lineIn.start();
        }

        /// <summary>
        /// Fills b; once recording has stopped it returns what is left, 0 when nothing is.
        /// </summary>
        public int readBLIO(byte[] b)
        {
            while (recording && queue.QueueSizeInBytes() < b.Length)
            {
                Thread.Sleep(5);
            }
            return queue.Read(b);
        }

        public void stop()
        {
            recording = false;
            lineIn.stop();
        }

        public void close()
        {
            lineIn.close();
        }

        public void Dispose()
        {
            lineIn.Dispose();
        }
    }
}
