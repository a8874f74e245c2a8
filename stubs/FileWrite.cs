/*
 * Stand-in for the Windows Media file writer, which is not on this machine: it writes PCM WAV
 * files with NAudio. The last value of Open is the Windows Media writer's own rate setting,
 * which a PCM WAV file has no use for.
 */
using NAudio.Wave;

namespace QuaviNor
{
    public class FileWrite
    {
        private WaveFileWriter writer;

        public void Open(string fileName, ushort nChannels, uint nSamplesPerSec, ushort wBitsPerSample, uint rate)
        {
            writer = new WaveFileWriter(fileName, new WaveFormat((int)nSamplesPerSec, wBitsPerSample, nChannels));
        }

        public void Write(byte[] b, int len)
        {
            writer.Write(b, 0, len);
        }

        public void Close()
        {
            writer.Dispose();
        }
    }
}
