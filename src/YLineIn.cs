/*
 * Wraps the NativeSound input-stream functions. The constructor initialises the input stream and
 * Dispose terminates it. open and close open and close a device stream with the given channels,
 * rate and bit size, and SetCallbackFunction passes a CALLBACKBUFFER delegate to NativeSound.
 */
namespace QuaviNor
{
    public sealed class YLineIn
    {
        private bool bRunning;

        public YLineIn()
        {
            NativeSound.InitializeInputStream();
        }

        public void Dispose()
        {
            NativeSound.TerminateInputStream();
        }

        public int open(int uDeviceId, int nChannels, int nSamplesPerSec, int nBitsPerSample)
        {
            bRunning = false;
            NativeSound.OpenInputStream(uDeviceId, nChannels, nSamplesPerSec, nBitsPerSample);
            // Returns 1 regardless of what the native open does.
            return 1;
        }

        public void close()
        {
            NativeSound.CloseInputStream();
        }

        public void start()
        {
            bRunning = true;
        }

        public void stop()
        {
            bRunning = false;
        }

        public void SetCallbackFunction(CALLBACKBUFFER dgWaveInData)
        {
            NativeSound.InputStreamDataCallBack(dgWaveInData);
        }
    }
}
