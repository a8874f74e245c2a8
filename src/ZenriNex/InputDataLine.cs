/*
 * Adapts a Recorder to a line interface: open creates a new Recorder on device -1 with the
 * format's channels, rate and bit size, and close closes and disposes it.
 */
using QuaviNor.ZenriNex;

namespace QuaviNor.ZenriNex
{
    public class InputDataLine
    {
        private Recorder recorder;

        public void open(AudioFormat audioFormat, int bufferSize)
        {
            recorder = new Recorder();
            recorder.open(-1, audioFormat.getChannels(), audioFormat.getSampleRate(), audioFormat.getSampleSizeInBits());
        }

        public void start()
        {
            recorder.start();
        }
        /// <summary>
        /// off and len are ignored; readBLIO fills b.
        /// </summary>
        public int read(byte[] b, int off, int len)
        {
            return recorder.readBLIO(b);
        }
        public void stop()
        {
            recorder.stop();
        }

        public void close()
        {
            recorder.close();
            recorder.Dispose();
        }
    }
}
