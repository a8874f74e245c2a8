/*
 * Static helpers: the short version string, folder creation, and the conversions of PCM byte
 * streams (channel count, 8 or 16 bits) and of samples between shorts, doubles and bytes that the
 * players, the importer and the vocoder use. 8-bit samples are unsigned and 16-bit ones signed,
 * little-endian unless bBigEndian is set.
 */
using System;
using System.IO;

namespace QuaviNor
{
    public static class YAPI
    {
        /// <summary>
        /// Major and minor: 1.2.3.4 gives 1.2.
        /// </summary>
        public static string GetShortVersion(string version)
        {
            string[] parts = version.Split('.');
            return parts.Length < 2 ? version : parts[0] + "." + parts[1];
        }

        public static void YPathNotExitsThenCreateIt(string path)
        {
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }
        }

        static int GetSample(byte[] b, int pos, int bits, bool bBigEndian)
        {
            if (bits == 8)
            {
                return b[pos] - 128;
            }
            return bBigEndian ? (short)(b[pos] << 8 | b[pos + 1]) : (short)(b[pos + 1] << 8 | b[pos]);
        }

        static void PutSample(byte[] b, int pos, int bits, int sample, bool bBigEndian)
        {
            if (bits == 8)
            {
                b[pos] = (byte)(sample + 128);
                return;
            }
            b[pos + (bBigEndian ? 1 : 0)] = (byte)sample;
            b[pos + (bBigEndian ? 0 : 1)] = (byte)(sample >> 8);
        }

        /// <summary>
        /// To mono the channels are averaged; otherwise each new channel takes the old one of its
        /// number, or the last old one.
        /// </summary>
        public static byte[] ByteStreamMonoStereoConvert(byte[] b, int channels, int bits, int newChannels, bool bBigEndian)
        {
            int size = bits / 8;
            int frames = b.Length / (size * channels);
            byte[] result = new byte[frames * size * newChannels];
            for (int f = 0; f < frames; f++)
            {
                int sum = 0;
                for (int c = 0; c < channels; c++)
                {
                    sum += GetSample(b, (f * channels + c) * size, bits, bBigEndian);
                }
                for (int c = 0; c < newChannels; c++)
                {
                    int sample = newChannels == 1 ? sum / channels
                        : GetSample(b, (f * channels + Math.Min(c, channels - 1)) * size, bits, bBigEndian);
                    PutSample(result, (f * newChannels + c) * size, bits, sample, bBigEndian);
                }
            }
            return result;
        }

        public static byte[] ByteStreamBitSizeConvert_16_8_to_8_16(byte[] b, int bits, int newBits, bool bBigEndian)
        {
            int count = b.Length / (bits / 8);
            byte[] result = new byte[count * newBits / 8];
            for (int i = 0; i < count; i++)
            {
                int sample = GetSample(b, i * bits / 8, bits, bBigEndian);
                sample = bits == newBits ? sample : (bits == 8 ? sample << 8 : sample >> 8);
                PutSample(result, i * newBits / 8, newBits, sample, bBigEndian);
            }
            return result;
        }

        /// <summary>
        /// The first length samples as doubles.
        /// </summary>
        public static double[] Int16ToDouble(short[] samples, int length)
        {
            double[] result = new double[length];
            for (int i = 0; i < length; i++)
            {
                result[i] = samples[i];
            }
            return result;
        }

        /// <summary>
        /// Gain is on the volume slider's scale, where 100 leaves the samples as they are.
        /// </summary>
        public static double[] Volume(double[] samples, int gain)
        {
            double[] result = new double[samples.Length];
            for (int i = 0; i < samples.Length; i++)
            {
                result[i] = samples[i] * gain / 100.0;
            }
            return result;
        }

        /// <summary>
        /// 16-bit little-endian PCM, clipped to the range of a short.
        /// </summary>
        public static byte[] Double2Byte(double[] samples)
        {
            byte[] result = new byte[samples.Length * 2];
            for (int i = 0; i < samples.Length; i++)
            {
                int sample = (int)Math.Max(short.MinValue, Math.Min(short.MaxValue, Math.Round(samples[i])));
                PutSample(result, i * 2, 16, sample, false);
            }
            return result;
        }
    }
}
