/*
 * The PCM format of a stream or a line: bits per sample, channels, sample rate and byte order.
 */
namespace QuaviNor.ZenriNex
{
    public class AudioFormat
    {
        private int sampleSizeInBits;
        private int channels;
        private int sampleRate;
        private bool bigEndian;

        public AudioFormat(int sampleSizeInBits, int channels, int sampleRate, bool bigEndian)
        {
            this.sampleSizeInBits = sampleSizeInBits;
            this.channels = channels;
            this.sampleRate = sampleRate;
            this.bigEndian = bigEndian;
        }

        public int getSampleSizeInBits()
        {
            return sampleSizeInBits;
        }

        public int getChannels()
        {
            return channels;
        }

        public int getSampleRate()
        {
            return sampleRate;
        }
    }
}
