/*
 * Copies the profile's sImportFile into a mono 16-bit WAV named after it in the sSoundFiles
 * folder, optionally keeping only a time segment. DoWork opens the source through FileRead, which
 * also supplies the format and the block size to read, and opens FileWrite at the source sample
 * rate. It then reads blocks until none remain, converts each kept block with the YAPI helpers and
 * writes it. Progress goes out through the two events, and times are counted in ten-millionths of
 * a second.
 */
using System;
using System.Windows.Forms;

namespace QuaviNor
{
	class ModelImport
	{
		YProfile profile;

		public event EventHandler Model_Event_ReportProgress;
		public event EventHandler Model_Event_ReportProgressDone;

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
			FileRead fileRead = new FileRead();
			FileWrite fileWrite = new FileWrite();

			string FileName = profile.GetString("sImportFile");
			string FileNameNew = System.IO.Path.GetFileNameWithoutExtension(FileName) + ".wav";
			FileNameNew = System.IO.Path.Combine(profile.GetString("sSoundFiles"), FileNameNew);
			profile.WriteString("sImportedFile", FileNameNew);

			int samplesPerSec = 44100;

			WAVEFORMATEX Format = new WAVEFORMATEX();
			int byteStandardLength = 0;

			// A source that cannot be opened or decoded ends the import with an exception for the
			// caller.
			if (fileRead.Open(FileName,
			   out Format.nAvgBytesPerSec, out Format.nChannels, out Format.nSamplesPerSec,
			   out Format.wBitsPerSample, out byteStandardLength) != 0)
			{
				throw new System.IO.InvalidDataException(System.IO.Path.GetFileName(FileName) + " cannot be read.");
			}

			Format.wFormatTag = 1;
			Format.nBlockAlign = (ushort)(Format.nChannels * Format.wBitsPerSample / 8);

			// Seconds become ten-millionths: a start of 2.5 becomes 25,000,000.
			UInt64 importStartPosition = (UInt64)(profile.GetDouble("dImportStartPosition", 0.0) * 1000 * 1000 * 10);
			UInt64 importLength = (UInt64)(profile.GetDouble("dImportLength", 0.0) * 1000 * 1000 * 10);
			UInt64 fileDuration = fileRead.GetFileDuration();
			UInt64 time = 0ul;

			int exportbitsPerSample = 16;
			int exportchannels = 1;

			try
			{
				// If the output cannot be opened, the source is closed before the exception passes
				// on.
				fileWrite.Open(FileNameNew, (ushort)exportchannels, (UInt32)Format.nSamplesPerSec, (ushort)exportbitsPerSample, (UInt32)samplesPerSec);
			}
			catch
			{
				fileRead.Close();
				throw;
			}

			byte[] buffer = new byte[byteStandardLength];
			int percentDone = 0;
			int length = 0;
			UInt64 readBytes = 0;

			do
			{
				buffer = new byte[byteStandardLength];
				length = fileRead.Read(buffer, 0, buffer.Length);
				if (length > 0)
				{
					readBytes += (ulong)length;
					// A block's time is that of its end: 352,800 bytes read at 176,400 bytes per
					// second give 20,000,000 (2 s).
					time = readBytes * 1000 * 1000 * 10 / Format.nAvgBytesPerSec;

					// With import-all off, a block is kept when its end time falls between start
					// and start + length, inclusive.
					if (profile.GetBool("bCheckBoxImportAll") ||
						((importStartPosition <= time) && (time <= importStartPosition + importLength)))
					{
						byte[] streamNew = YAPI.ByteStreamMonoStereoConvert(buffer, (int)Format.nChannels, (int)Format.wBitsPerSample, exportchannels, false);
						byte[] streamNew2 = YAPI.ByteStreamBitSizeConvert_16_8_to_8_16(streamNew, (int)Format.wBitsPerSample, exportbitsPerSample, false);

						length = (int)(length * (exportbitsPerSample / (double)Format.wBitsPerSample) * (exportchannels / (double)Format.nChannels));
						fileWrite.Write(streamNew2, length);
					}
					// The integer division by the byte rate comes first, so the percentage
					// advances only in whole seconds.
					percentDone = (int)(readBytes / Format.nAvgBytesPerSec * 1000 * 1000 * 10 * 100 / fileDuration);
					if (percentDone < 100)
					{
						if (bReport)
						{
							ReportProgress(percentDone);
						}
					}
				}
				// Cancellation is polled only in reporting mode, once per block.
				if (bReport)
				{
					if (profile.GetBool("bModelImportCancel", false))
					{
						break;
					}
				}
			}
			while (length > 0);

			fileRead.Close();
			fileWrite.Close();

			if (bReport)
			{
				ReportProgress(100, FileName);
			}

			// The done event is raised whether or not bReport is set.
			ReportProgressDone();
		}
	}
}
