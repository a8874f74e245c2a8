/*
 * Plays one audio file on a Thread of its own. PlayLoop opens an AudioInputStream and reads
 * it chunk by chunk. It converts each chunk to mono 16-bit, queues the bytes in a YQueue and
 * writes them to an OutputDataLine in fixed blocks. Stop only sets a flag, which the loop checks
 * between reads and between blocks. Status reaches the profile as message, update and done events,
 * and a done event is sent after a failed open as well as after playback ends.
 */
using System.IO;
using System.Threading;
using QuaviNor;
using QuaviNor.ZenriNex;

namespace QuaviNor
{
    public class YPlay : YRunnable
    {
        private Thread thread;
        private YProfile profile;

        private string fileToPlay;
        private long fileLength;
        private long fileReadLength;

        private int[] VU;

        private bool stop = false;
        public bool bBigEndian;
        private AudioInputStream audioInputStream;
        private AudioFormat audioFormat;

        private OutputDataLine line;

        private bool bLoopPlay = false;

        public YPlay(YProfile profile, string file)
        {
            this.profile = profile;
            VU = new int[2];
            this.fileToPlay = file;
        }

        public void Run()
        {
            PlayLoop();
        }

        /// <summary>
        /// The flag is checked on every read, so it can be switched during playback; looping uses
        /// LoopRead instead of read.
        /// </summary>
        public void SetLoopPlay(bool loopPlay)
        {
            bLoopPlay = loopPlay;
        }

        public int getProgress()
        {
            return 0;
        }

        public void Start()
        {
            thread = new Thread(new ThreadStart(this.Run));
            thread.Start();
        }

        public void Stop()
        {
            stop = true;
        }

        private void PlayLoop()
        {
            YQueue q = new YQueue();

            //the input audio stream
            audioInputStream = new AudioInputStream();

            //for WAV file, open it
            if (0 != audioInputStream.Open(fileToPlay))
            {
                profile.Send_MsgEvent(this, audioInputStream, "audioInputStream.Open(fileToPlay) != 0");

                profile.Send_DoneEvent();
                return;
            }

            profile.Send_MsgEvent(this, audioInputStream, "File Open OK: it is supported type");

            audioFormat = audioInputStream.getFormat();
            int bufferSize = audioInputStream.getBufferSize();

            int read = 0;
            byte[] buffer = new byte[bufferSize];

            // One line block holds a twentieth of a second of 16-bit mono audio: at 44100 Hz that
            // is 44100 × 2 / 20 = 4410 bytes.
            int lineSize = audioFormat.getSampleRate() * 2 / 20;
            byte[] lineBuffer = new byte[lineSize];

            line = new OutputDataLine();
            // The device always gets 16-bit mono at the source rate, matching the conversion done
            // on each chunk.
            AudioFormat audioFormat2 = new AudioFormat(16, 1, audioFormat.getSampleRate(), false);
            line.open(audioFormat2, lineBuffer.Length);
            line.start();

            //start the loop
            while (!stop && read != -1)
            {
                if (bLoopPlay)
                {
                    read = audioInputStream.LoopRead(buffer, 0, buffer.Length);
                }
                else
                {
                    read = audioInputStream.read(buffer, 0, buffer.Length);
                }

                //put to the queue
                if (read > 0)
                {
                    byte[] b0 = YAPI.ByteStreamMonoStereoConvert(buffer, audioFormat.getChannels(),
                            audioFormat.getSampleSizeInBits(), 1, false);
                    byte[] b1 = YAPI.ByteStreamBitSizeConvert_16_8_to_8_16(b0,
                            audioFormat.getSampleSizeInBits(), 16, false);
                    // read becomes the converted byte count, so 8192 bytes of 16-bit stereo become
                    // 4096.
                    read = (int)(read * (16.0 / audioFormat.getSampleSizeInBits())
                        * (1.0 / audioFormat.getChannels()));

                    q.Write(b1, 0, read);

                    // Only whole blocks are written; any remainder waits in the queue for the next
                    // chunk.
                    int loop = q.QueueSizeInBytes() / lineBuffer.Length;

                    for (int i = 0; i < loop && !stop; i++)
                    {
                        q.Read(lineBuffer);

                        fileReadLength += lineBuffer.Length;
                        profile.Send_UpdateEvent(this, 0);

                        line.write(lineBuffer, 0, lineBuffer.Length);
                    }
                }

            } //end while

            // After the last chunk the remaining partial block is played, unless playback was
            // stopped.
            if (!stop && q.QueueSizeInBytes() > 0)
            {
                byte[] b = new byte[q.QueueSizeInBytes()];
                q.Read(b);
                line.write(b, 0, b.Length);
            }

            line.stop();
            line.close();
            audioInputStream.close();

            profile.Send_DoneEvent();
        }
    }
}
