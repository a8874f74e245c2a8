/*
 * Converts the audio file named by the profile key sImportFile into a mono 16-bit WAV file in the
 * sSoundFiles folder, either whole or only the chunks inside a start-and-length window. DoWork
 * reads the source in fixed-size chunks through FileRead, converts each chunk's channel count and
 * then its sample size with YAPI, and appends the result through FileWrite. The profile supplies
 * the source path, the window, and the import-all and cancel flags, and it receives the output
 * path. Progress goes out through the two events.
 */
using System;
using System.Text;
using System.IO;

namespace QuaviNor
{
    internal class ModelImport
    {
        /// <summary>
        /// The final 100 report also carries the source file name, and the done event always
        /// carries 100.
        /// </summary>
        public event EventHandler Model_Event_ReportProgress;
        public event EventHandler Model_Event_ReportProgressDone;

        private YProfile profile = null;

        public ModelImport(YProfile profile)
        {
            this.profile = profile;
        }

        public void ReportProgress(int percent)
        {
            if (Model_Event_ReportProgress != null)
            {
                Model_Event_ReportProgress(this, new YEventProgressArgs(percent));
            }
        }
        public void ReportProgress(int percent, string FileName)
        {
            if (Model_Event_ReportProgress != null)
            {
                Model_Event_ReportProgress(this, new YEventProgressArgs(percent, FileName));
            }
        }
        public void ReportProgressDone()
        {
            if (Model_Event_ReportProgressDone != null)
            {
                Model_Event_ReportProgressDone(this, new YEventProgressArgs(100));
            }
        }

        public void DoWork(bool bReport)
        {
            FileRead fileReader = new FileRead();
            FileWrite fileWriter = new FileWrite();

            string sModelFileToRead = profile.GetString("sImportFile");
            // For example, voice.mp3 becomes voice.wav in the sSoundFiles folder, and that path is
            // stored under sImportedFile before any audio is converted.
            string sModelFileToWrite = Path.GetFileNameWithoutExtension(sModelFileToRead) + ".wav";
            sModelFileToWrite = Path.Combine(profile.GetString("sSoundFiles"), sModelFileToWrite);
            profile.WriteString("sImportedFile", sModelFileToWrite);

            int iSamplesPerSec = 44100;

            WAVEFORMATEX winWAVEFORMATEX = new WAVEFORMATEX();

            int readSize = 0;
            // Open fills the source format fields and readSize, which is the byte count requested
            // on every read below; a source it cannot open or decode ends the import with an
            // exception for the caller.
            if (fileReader.Open(sModelFileToRead, out winWAVEFORMATEX.nAvgBytesPerSec, out winWAVEFORMATEX.nChannels,
                out winWAVEFORMATEX.nSamplesPerSec, out winWAVEFORMATEX.wBitsPerSample, out readSize) != 0)
            {
                throw new InvalidDataException(Path.GetFileName(sModelFileToRead) + " cannot be read.");
            }
            winWAVEFORMATEX.wFormatTag = 1;
            // For example, 2 channels of 16 bits give 4 bytes per frame; format tag 1 is PCM.
            winWAVEFORMATEX.nBlockAlign = (ushort)(winWAVEFORMATEX.nChannels * winWAVEFORMATEX.wBitsPerSample / 8);

            // Scaling by 10,000,000 puts these values in the units of fileTimePosition, which is
            // bytes read divided by bytes per second times 10,000,000; a start of 1.5 becomes
            // 15,000,000.
            ulong dImportStartPosition = (ulong)(profile.GetDouble("dImportStartPosition", 0) * 1000 * 10000);
            ulong dImportLength = (ulong)(profile.GetDouble("dImportLength", 0) * 1000 * 10000);

            ulong importFiletimeLength = fileReader.GetFileDuration();
            ulong fileTimePosition = 0;

            int nWriteChannels = 1;
            ushort uWriteSampleSize = 16;
            ushort uWriteChannels = 1;

            try
            {
                fileWriter.Open(sModelFileToWrite, uWriteChannels, winWAVEFORMATEX.nSamplesPerSec,
                    uWriteSampleSize, (uint)iSamplesPerSec);
            }
            catch (Exception)
            {
                fileReader.Close();
                throw;
            }

            byte[] src = new byte[readSize];
            int nProgress = 0;
            int r = 0;
            ulong readBytes = 0;
            do
            {
                src = new byte[readSize];
                r = fileReader.Read(src, 0, src.Length);

                if (r > 0)
                {
                    readBytes += (ulong)r;
                    fileTimePosition = readBytes * 1000 * 10000 / winWAVEFORMATEX.nAvgBytesPerSec;

                    if (profile.GetBool("bCheckBoxImportAll") == true)
                    {
                        byte[] src2 = YAPI.ByteStreamMonoStereoConvert(src, winWAVEFORMATEX.nChannels,
                            winWAVEFORMATEX.wBitsPerSample, nWriteChannels, false);
                        byte[] src3 = YAPI.ByteStreamBitSizeConvert_16_8_to_8_16(src2, winWAVEFORMATEX.wBitsPerSample,
                            uWriteSampleSize, false);

                        // r is rescaled to the converted length before writing: 4096 bytes of
                        // 16-bit stereo give 4096 × 16/16 × 1/2 = 2048, and 4096 bytes of 8-bit
                        // mono give 8192.
                        r = (int)(r * ((double)uWriteSampleSize / winWAVEFORMATEX.wBitsPerSample) * ((double)nWriteChannels / winWAVEFORMATEX.nChannels));
                        fileWriter.Write(src3, r);
                    }
                    else
                    {
                        // The window is inclusive at both ends and is tested at the end time of
                        // the chunk just read, so each chunk is written or skipped whole.
                        if (dImportStartPosition <= fileTimePosition && fileTimePosition <= dImportStartPosition + dImportLength)
                        {
                            byte[] src2 = YAPI.ByteStreamMonoStereoConvert(src, winWAVEFORMATEX.nChannels, 
                                winWAVEFORMATEX.wBitsPerSample, nWriteChannels, false);
                            byte[] src3 = YAPI.ByteStreamBitSizeConvert_16_8_to_8_16(src2, winWAVEFORMATEX.wBitsPerSample, 
                                uWriteSampleSize, false);

                            r = (int)(r * ((double)uWriteSampleSize / winWAVEFORMATEX.wBitsPerSample) * ((double)nWriteChannels / winWAVEFORMATEX.nChannels));
                            fileWriter.Write(src3, r);
                        }
                    }

                    // Bytes are divided by bytes per second first, so progress moves in
                    // whole-second steps: with importFiletimeLength of 100,000,000 and 3.5 seconds
                    // read, 3 × 10,000,000 × 100 / 100,000,000 = 30.
                    nProgress = (int)((readBytes / winWAVEFORMATEX.nAvgBytesPerSec) * 1000 * 10000 * 100 / importFiletimeLength);
                    // A value of 100 is held back for the report made after both files close.
                    if (nProgress < 100)
                    {
                        if (bReport)
                        {
                            ReportProgress(nProgress);
                        }
                    }
                }

                //if bReport, then this function is being called via ui and not via ai stream thread
                //thus, cancel will only work if being via ui
                if (bReport)
                {
                    // Cancelling stops after the current chunk; both files are still closed and
                    // the done event is still raised.
                    if (profile.GetBool("bModelImportCancel", false) == true)
                    {
                        break;
                    }
                }

            } while (r > 0);

            fileReader.Close();
            fileWriter.Close();
            
            if (bReport)
            {
                ReportProgress(100, sModelFileToRead);
            }
            // Raised whether or not bReport is set.
            ReportProgressDone();
        }
    }
}
