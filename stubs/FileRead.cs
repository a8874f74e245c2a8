/*
 * Stand-in for the Windows Media file reader, which is not on this machine. It tells a file by
 * its content, not its name: WAV and AIFF are read with NAudio, MP3 with NLayer, and anything
 * else, a WMA file among them, is refused: Open returns -1 and the file reads as empty. PCM of 8
 * or 16 bits comes as it is stored, other sample formats and MP3 as 16-bit PCM.
 */
using System;
using System.IO;
using NAudio.Wave;
using NAudio.Wave.SampleProviders;
using NLayer;

namespace QuaviNor
{
    public class FileRead
    {
        private IWaveProvider source;
        private IDisposable file;
        private TimeSpan duration;

        public int Open(string fileName, out uint nAvgBytesPerSec, out ushort nChannels, out uint nSamplesPerSec,
            out ushort wBitsPerSample, out int readSize)
        {
            byte[] head = new byte[12];
            using (FileStream fs = File.OpenRead(fileName))
            {
                fs.Read(head, 0, head.Length);
            }
            string riff = System.Text.Encoding.ASCII.GetString(head, 0, 4);
            string type = System.Text.Encoding.ASCII.GetString(head, 8, 4);
            if (riff == "RIFF" && type == "WAVE" || riff == "FORM" && (type == "AIFF" || type == "AIFC"))
            {
                WaveStream reader = riff == "RIFF" ? (WaveStream)new WaveFileReader(fileName) : new AiffFileReader(fileName);
                file = reader;
                duration = reader.TotalTime;
                source = reader.WaveFormat.Encoding == WaveFormatEncoding.Pcm && reader.WaveFormat.BitsPerSample <= 16
                    ? (IWaveProvider)reader : new SampleToWaveProvider16(reader.ToSampleProvider());
            }
            else if (riff.StartsWith("ID3") || head[0] == 0xFF && (head[1] & 0xE0) == 0xE0)
            {
                MpegFile mpeg = new MpegFile(fileName);
                file = mpeg;
                duration = mpeg.Duration;
                source = new SampleToWaveProvider16(new MpegSamples(mpeg));
            }
            nAvgBytesPerSec = nSamplesPerSec = 0;
            nChannels = wBitsPerSample = 0;
            readSize = 0;
            if (source == null)
            {
                return -1;
            }
            WaveFormat format = source.WaveFormat;
            nAvgBytesPerSec = (uint)format.AverageBytesPerSecond;
            nChannels = (ushort)format.Channels;
            nSamplesPerSec = (uint)format.SampleRate;
            wBitsPerSample = (ushort)format.BitsPerSample;
            // A tenth of a second in whole frames.
            readSize = format.SampleRate / 10 * format.BlockAlign;
            return 0;
        }

        public int Read(byte[] b, int off, int len)
        {
            return source == null ? 0 : source.Read(b, off, len);
        }

        /// <summary>
        /// In units of 100 nanoseconds.
        /// </summary>
        public ulong GetFileDuration()
        {
            return (ulong)duration.Ticks;
        }

        public void Close()
        {
            if (file != null)
            {
                file.Dispose();
            }
            source = null;
            file = null;
        }

        private class MpegSamples : ISampleProvider
        {
            private MpegFile mpeg;

            public MpegSamples(MpegFile mpeg)
            {
                this.mpeg = mpeg;
                WaveFormat = WaveFormat.CreateIeeeFloatWaveFormat(mpeg.SampleRate, mpeg.Channels);
            }

            public WaveFormat WaveFormat { get; private set; }

            public int Read(float[] buffer, int offset, int count)
            {
                return mpeg.ReadSamples(buffer, offset, count);
            }
        }
    }
}
