/*
 * Records the voice from the sound input into a WAV file on a Thread of its own: Start opens
 * the input line in the given format, and Stop ends the recording and returns once the file is
 * closed, so that it can be played or vocoded at once.
 */
using System.Threading;
using QuaviNor.ZenriNex;

namespace QuaviNor
{
    public class YRecord : YRunnable
    {
        private YProfile profile;
        private AudioFormat audioFormat;
        private string saveFile;
        private InputDataLine line;
        private Thread thread;
        private int bufferSize;

        public YRecord(YProfile profile, AudioFormat audioFormat, string saveFile)
        {
            this.profile = profile;
            this.audioFormat = audioFormat;
            this.saveFile = saveFile;
        }

        public void Start()
        {
            // A twentieth of a second, as the players use.
            bufferSize = audioFormat.getSampleRate() * audioFormat.getChannels() * audioFormat.getSampleSizeInBits() / 8 / 20;
            line = new InputDataLine();
            line.open(audioFormat, bufferSize);
            line.start();
            thread = new Thread(new ThreadStart(Run));
            thread.Start();
        }

        public void Stop()
        {
            line.stop();
            thread.Join();
        }

        public void Run()
        {
            byte[] buffer = new byte[bufferSize];
            FileWrite fileWrite = new FileWrite();
            fileWrite.Open(saveFile, (ushort)audioFormat.getChannels(), (uint)audioFormat.getSampleRate(),
                (ushort)audioFormat.getSampleSizeInBits(), (uint)audioFormat.getSampleRate());
            int read;
            while ((read = line.read(buffer, 0, buffer.Length)) > 0)
            {
                fileWrite.Write(buffer, read);
            }
            fileWrite.Close();
            line.close();
        }
    }
}
