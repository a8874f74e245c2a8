/*
 * Stand-in for the sound output device, which is not on this machine. Writes are paced to real
 * time, and when the environment variable QUAVINOR_LINEOUT_WAV names a file, what is played goes
 * into that WAV file, so a run can be checked.
 */
using System;
using System.Diagnostics;
using System.Threading;
using NAudio.Wave;

namespace QuaviNor
{
    public class SoundOutputDevice
    {
        private Stopwatch clock = Stopwatch.StartNew();
        private int bytesPerSecond;
        private long written;
        private WaveFileWriter capture;

        public SoundOutputDevice(int channels, int rate, int bits)
        {
            bytesPerSecond = rate * channels * bits / 8;
            string file = Environment.GetEnvironmentVariable("QUAVINOR_LINEOUT_WAV");
            if (!string.IsNullOrEmpty(file))
            {
                capture = new WaveFileWriter(file, new WaveFormat(rate, bits, channels));
            }
        }

        public void Write(byte[] b, int off, int len)
        {
            if (capture != null)
            {
                capture.Write(b, off, len);
            }
            written += len;
            long ahead = written * 1000 / bytesPerSecond - clock.ElapsedMilliseconds;
            if (ahead > 0)
            {
                Thread.Sleep((int)ahead);
            }
        }

        public void Close()
        {
            if (capture != null)
            {
                capture.Dispose();
                capture = null;
            }
        }
    }
}
