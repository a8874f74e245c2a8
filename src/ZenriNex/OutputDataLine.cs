/*
 * A line to the sound output: open takes the PCM format, write plays bytes and blocks while the
 * device is behind, and close lets the device go.
 */
namespace QuaviNor.ZenriNex
{
    public class OutputDataLine
    {
        private SoundOutputDevice device;

        public void open(AudioFormat audioFormat, int bufferSize)
        {
            device = new SoundOutputDevice(audioFormat.getChannels(), audioFormat.getSampleRate(),
                audioFormat.getSampleSizeInBits());
        }

        public void start()
        {
        }

        public void write(byte[] b, int off, int len)
        {
            device.Write(b, off, len);
        }

        public void stop()
        {
        }

        public void close()
        {
            device.Close();
        }
    }
}
