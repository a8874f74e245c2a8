/*
 * Reads a sound file's PCM through FileRead. Open returns 0 when the file could be read; read
 * returns -1 at the end of the file, and LoopRead starts the file again from the beginning there.
 */
namespace QuaviNor.ZenriNex
{
    public class AudioInputStream
    {
        private FileRead fileRead;
        private string fileName;
        private AudioFormat audioFormat;
        private int bufferSize;

        public int Open(string file)
        {
            fileName = file;
            fileRead = new FileRead();
            uint nAvgBytesPerSec;
            ushort nChannels, wBitsPerSample;
            uint nSamplesPerSec;
            int result = fileRead.Open(file, out nAvgBytesPerSec, out nChannels, out nSamplesPerSec,
                out wBitsPerSample, out bufferSize);
            audioFormat = new AudioFormat(wBitsPerSample, nChannels, (int)nSamplesPerSec, false);
            return result;
        }

        public AudioFormat getFormat()
        {
            return audioFormat;
        }

        public int getBufferSize()
        {
            return bufferSize;
        }

        public int read(byte[] b, int off, int len)
        {
            int r = fileRead.Read(b, off, len);
            return r > 0 ? r : -1;
        }

        public int LoopRead(byte[] b, int off, int len)
        {
            int r = fileRead.Read(b, off, len);
            if (r <= 0)
            {
                fileRead.Close();
                Open(fileName);
                r = fileRead.Read(b, off, len);
            }
            return r > 0 ? r : -1;
        }

        /// <summary>
        /// In units of 100 nanoseconds.
        /// </summary>
        public ulong GetFileDuration()
        {
            return fileRead.GetFileDuration();
        }

        public void close()
        {
            fileRead.Close();
        }
    }
}
