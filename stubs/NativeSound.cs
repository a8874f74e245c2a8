/*
 * Stand-in for the native sound library (QuaviNorSound.dll), which is not on this machine.
 * Initialize_WMA and Terminate_WMA have nothing to set up. The input stream plays the part of the
 * microphone: while it is open it sends, at real-time pace through the data callback, the PCM of
 * the WAV file named by the environment variable QUAVINOR_MIC_WAV, converted to 16-bit PCM of the
 * channels and rate asked for, and silence once that ends or when none is named.
 */
using System;
using System.Threading;
using NAudio.Wave;
using NAudio.Wave.SampleProviders;

namespace QuaviNor
{
    public delegate void CALLBACKBUFFER(byte[] buffer, int length);

    public static class NativeSound
    {
        private static CALLBACKBUFFER callback;
        private static Thread feeder;
        private static volatile bool open;

        public static void Initialize_WMA()
        {
        }

        public static void Terminate_WMA()
        {
        }

        public static void InitializeInputStream()
        {
        }

        public static void TerminateInputStream()
        {
            CloseInputStream();
        }

        public static void InputStreamDataCallBack(CALLBACKBUFFER dgWaveInData)
        {
            callback = dgWaveInData;
        }

        public static void OpenInputStream(int uDeviceId, int nChannels, int nSamplesPerSec, int nBitsPerSample)
        {
            IWaveProvider source = null;
            string file = Environment.GetEnvironmentVariable("QUAVINOR_MIC_WAV");
            if (!string.IsNullOrEmpty(file))
            {
                ISampleProvider samples = new WaveFileReader(file).ToSampleProvider();
                if (samples.WaveFormat.Channels != nChannels)
                {
                    samples = nChannels == 1 ? (ISampleProvider)new StereoToMonoSampleProvider(samples) : new MonoToStereoSampleProvider(samples);
                }
                if (samples.WaveFormat.SampleRate != nSamplesPerSec)
                {
                    samples = new WdlResamplingSampleProvider(samples, nSamplesPerSec);
                }
                source = new SampleToWaveProvider16(samples);
            }
            int bytesPerSecond = nSamplesPerSec * nChannels * nBitsPerSample / 8;
            byte[] buffer = new byte[bytesPerSecond / 20];
            open = true;
            feeder = new Thread(() =>
            {
                while (open)
                {
                    int read = source == null ? 0 : source.Read(buffer, 0, buffer.Length);
                    Array.Clear(buffer, read, buffer.Length - read);
                    Thread.Sleep(50);
                    CALLBACKBUFFER cb = callback;
                    if (cb != null && open)
                    {
                        cb(buffer, buffer.Length);
                    }
                }
            });
            feeder.IsBackground = true;
            feeder.Start();
        }

        public static void CloseInputStream()
        {
            open = false;
            if (feeder != null)
            {
                feeder.Join();
                feeder = null;
            }
        }
    }
}
