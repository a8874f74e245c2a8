/*
 * Vocodes a modulator stream onto a carrier stream, then plays and/or saves the result. Cooker
 * pulls bytes from both inputs and converts them to mono 16-bit through byte queues. It builds
 * windows whose first windowOverlap samples repeat the previous window's input tail. CookWindow
 * transforms each window, optionally shifts the modulator's bands, and gives every carrier band
 * the modulator band's summed magnitude before transforming back into the output array. Cooker
 * then cross-fades the window head with the previous output's tail and drains whole slices to the
 * line and the file. Cooker sets channelCount and windowOverlap before each CookWindow call, which
 * reads channelCount.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace QuaviNor.DSP
{
	public class Vocode
	{
		YProfile profile;

		/// <summary>
		/// Both fields are refreshed at the top of every Cooker pass; CookWindow divides by
		/// channelCount, so it needs Cooker to have set a positive value first.
		/// </summary>
		int windowOverlap;
		int channelCount;

		public Vocode(QuaviNor.YProfile profile)
		{
			this.profile = profile;
		}

		/// <summary>
		/// Works in place: modulator and carrier are overwritten by their transforms, and output
		/// receives the inverse transform of the rebuilt spectrum, so all three arrays are expected
		/// to hold windowLength values.
		/// </summary>
		void CookWindow(double[] modulator, double[] carrier, double[] output, int windowLength)
		{
			bool bModulator = true;
			bool bCarrier = true;
			int iPitch = profile.GetInt("iPitch");
			int iLowChannel = profile.GetInt("iLowLimit");
			// The upper limit defaults to channelCount, one past the last band index, so with no
			// setting no band is cut at the top.
			int iHighChannel = profile.GetInt("iHighLimit", channelCount);

			QuaviNor.FFT dspHelper = new QuaviNor.FFT();
			QuaviNor.Windowing window = new QuaviNor.Windowing();

			// Each band spans windowLength / (2 × channelCount) positions and the last band takes
			// the remainder up to windowLength / 2; with 1024 and 10 bands, bands 0 to 8 get 51
			// and band 9 gets 512 − 459 = 53.
			int eachChannelLength = windowLength / (channelCount * 2);
			int lastChannelLength = windowLength / 2 - eachChannelLength * (channelCount - 1);

			// Only the modulator is Hann-windowed; the carrier is transformed as read.
			window.setWindowType(WindowType.Hann);
			window.apply(modulator);

			dspHelper.four1(modulator, 1);
			dspHelper.four1(carrier, 1);

			dspHelper.normalize_fft(modulator, windowLength);
			dspHelper.normalize_fft(carrier, windowLength);

			// Every band gets the same fixed weights: modulator power is raised by 1.2 and the
			// carrier gain numerator is 1.
			double[] compVector = new double[channelCount];
			double[] proportionalityVector = new double[channelCount];

			int i;
			for (i = 0; i < channelCount; i++)
			{
				compVector[i] = 1.2;

				proportionalityVector[i] = 1.000;
			}

			// Starts all zero, so any position that no shifted band lands on stays silent in the
			// modulator spectrum used below.
			double[] template1 = new double[output.Length];
			int targetChannel = 0;

			if (bModulator)
			{
				for (int c = 0; c < channelCount; c++)
				{
					int blockLen;
					int n, a, b;

					blockLen = (c == channelCount - 1) ? lastChannelLength : eachChannelLength;

					// Moves each modulator band iPitch bands along. Targets falling outside the
					// front half of the spectrum are skipped, leaving zeros, so shifted-out bands go
					// silent.
					targetChannel = (c) + iPitch;

					n = 0;
					// a walks forward from the band's start while b walks backward from the
					// mirrored end, so each step handles one pair near the front and its partner
					// near the back.
					a = c * eachChannelLength;
					b = windowLength - a - 2;

					// Example: with 32 positions per band and iPitch 2, band 0 lands at 64 and
					// band 1 at 96; a negative iPitch moves bands down, and positions whose target
					// index is below zero are dropped.
					int dsta = targetChannel * eachChannelLength;
					int dstb = windowLength - dsta - 2;

					while (n < blockLen)
					{
						if ((dsta >= 0) && (dsta < windowLength / 2))
						{
							template1[dsta] = modulator[a];
							template1[dsta + 1] = modulator[a + 1];
							template1[dstb] = modulator[b];
							template1[dstb + 1] = modulator[b + 1];
						}

						n++;
						a++;
						b--;
						dsta++;
						dstb--;
					}
				}
			}

			// From here on the shifted spectrum replaces the windowed one, so the band powers
			// below are measured after the shift.
			Array.Copy(template1, modulator, output.Length);

			for (int c = 0; c < channelCount; c++)
			{
				int blockLen;
				int n, a, b;
				double modulatorVoicePower = 0.0;
				double carrierVoicePower = 0.0;

				blockLen = (c == channelCount - 1) ? lastChannelLength : eachChannelLength;
				n = 0;
				a = c * eachChannelLength;
				b = windowLength - a - 2;

				while (n < blockLen)
				{
					// Band power is the sum of the magnitudes sqrt(re² + im²) of each front pair
					// and its mirrored pair.
					double carrierPoint1 = carrier[a] * carrier[a] + carrier[a + 1] * carrier[a + 1];
					double carrierPoint2 = carrier[b] * carrier[b] + carrier[b + 1] * carrier[b + 1];

					carrierVoicePower += Math.Sqrt(carrierPoint1) + Math.Sqrt(carrierPoint2);

					double modulatorPoint1 = modulator[a] * modulator[a] + modulator[a + 1] * modulator[a + 1];
					double modulatorPoint2 = modulator[b] * modulator[b] + modulator[b + 1] * modulator[b + 1];

					modulatorVoicePower += Math.Sqrt(modulatorPoint1) + Math.Sqrt(modulatorPoint2);

					n++;
					a++;
					b--;
				}

				modulatorVoicePower *= compVector[c];

				// A silent carrier band would divide by zero; the tiny floor keeps the gain
				// finite, and its zero carrier values still give zero output.
				if (carrierVoicePower == 0)
				{
					carrierVoicePower = 0.000001;
				}

				// From here the variable holds a gain, not a power. Example: a carrier band sum of
				// 4 and a modulator sum of 2, scaled to 2.4, give each carrier value a factor of
				// 2.4 / 4 = 0.6.
				carrierVoicePower = proportionalityVector[c] / carrierVoicePower;

				if (bCarrier)
				{
					// Filtering out sub block start
					if (c < iLowChannel || c > iHighChannel)
					{
						// Example: iLowLimit 2 and iHighLimit 5 keep bands 2 to 5 inclusive and
						// zero all others.
						n = 0;
						a = c * eachChannelLength;
						b = windowLength - a - 2;

						while (n < blockLen)
						{
							output[a] = 0;
							output[a + 1] = 0;
							output[b] = 0;
							output[b + 1] = 0;
							n++;
							a++;
							b--;
						}
					}
					else
					{
						// Filtering out sub block end

						n = 0;
						a = c * eachChannelLength;
						b = windowLength - a - 2;

						while (n < blockLen)
						{
							output[a] = carrier[a] * carrierVoicePower * modulatorVoicePower;
							output[a + 1] = carrier[a + 1] * carrierVoicePower * modulatorVoicePower;
							output[b] = carrier[b] * carrierVoicePower * modulatorVoicePower;
							output[b + 1] = carrier[b + 1] * carrierVoicePower * modulatorVoicePower;
							n++;
							a++;
							b--;
						}
					}
				}
			}

			// The inverse transform runs in place, leaving the time-domain window in output for
			// Cooker to copy.
			dspHelper.four1(output, -1);
		}
		
		/// <summary>
		/// Runs until bVocodeStop is set or the modulator runs out, then flushes what is left and
		/// closes any save file. lineBufferSize is in bytes, so a slice holds half as many 16-bit
		/// samples.
		/// </summary>
		public void Cooker(QuaviNor.ZenriNex.AudioInputStream aisCarrier, QuaviNor.ZenriNex.AudioInputStream aisModulator, QuaviNor.ZenriNex.OutputDataLine line, int lineBufferSize)
		{
			QuaviNor.FileWrite fileSave = new QuaviNor.FileWrite();

			if (profile.GetBool("bFileSave"))
			{
				string FileName = profile.GetString("sSaveFileName");
				// The saved file keeps the chosen directory and base name but gets a .wav
				// extension, and the final path is written back as sSavedFile.
				string FileNameNew = System.IO.Path.GetFileNameWithoutExtension(FileName) + ".wav";
				FileNameNew = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(FileName), FileNameNew);
				profile.WriteString("sSavedFile", FileNameNew);
				// The file is mono 16-bit at the modulator's sample rate, matching the converted
				// samples written below.
				fileSave.Open(FileNameNew, (ushort)1, (UInt32)aisModulator.getFormat().getSampleRate(), (ushort)16, 44100);
			}

			bool bLicense = profile.GetBoolGlobal("bLicense");

			int windowLength = profile.GetInt("iWindowLength");
			int volume = profile.GetInt("iVolume");

			int r = 0;

			bool firstWindow = true;
			double[] modulatorWindow;
			double[] carrierWindow;
			double[] window = new double[windowLength];
			double[] previousWindow = new double[windowLength];
			double[] currentWindow = new double[windowLength];
			double[] swap = new double[windowLength];
			Int16[] tempModulator = new Int16[windowLength];
			Int16[] tempCarrier = new Int16[windowLength];
			double[] slice = new double[lineBufferSize / 2];
			double[] scaledSlice = new double[lineBufferSize / 2];

			QuaviNor.YDoubleQueue outputQueue = new QuaviNor.YDoubleQueue();
			QuaviNor.YQueue queueInputCarrier = new QuaviNor.YQueue();
			QuaviNor.YQueue queueInputModulator = new QuaviNor.YQueue();

			int carrierInputSize = aisCarrier.getBufferSize();
			byte[] carrierInput = new Byte[carrierInputSize];

			int modulatorInputSize = aisModulator.getBufferSize();
			byte[] modulatorInput = new Byte[modulatorInputSize];

			// The progress formula below treats this duration as ten-millionths of a second.
			UInt64 modulatorduration = aisModulator.GetFileDuration();
			UInt64 LineOutBytesWritten = 0;
			int percent = -1;

			while (!profile.GetBool("bVocodeStop", false))
			{
				if (r == -1) break;

				// Band count and volume are reread every window, so changes made during playback
				// apply from the next window.
				channelCount = profile.GetInt("iChannelCount");
				volume = profile.GetInt("iVolume");

				if (firstWindow)
				{
					// The first window has no kept tail, so it reads a full window of new samples.
					windowOverlap = 0;
				}
				else
				{
					windowOverlap = profile.GetInt("iWindowOverlap");
				}

				// Each pass reads only the new samples; the first windowOverlap slots of tempModulator and
				// tempCarrier hold the tail kept from the last window.
				byte[] modulatorRead = new Byte[(windowLength - windowOverlap) * 2];
				byte[] carrierRead = new Byte[(windowLength - windowOverlap) * 2];

				int length = 0;
				int blockCount = 0;
				// Reads modulator blocks until the queue holds at least one window's worth of new
				// bytes or the stream ends.
				do
				{
					length = aisModulator.read(modulatorInput, 0, modulatorInput.Length);
					if (length <= 0)
					{
						break;
					}
					byte[] mono = QuaviNor.YAPI.ByteStreamMonoStereoConvert(modulatorInput, aisModulator.getFormat().getChannels(), aisModulator.getFormat().getSampleSizeInBits(), 1, false);
					byte[] mono16 = QuaviNor.YAPI.ByteStreamBitSizeConvert_16_8_to_8_16(mono, aisModulator.getFormat().getSampleSizeInBits(), 16, false);
					// Converts the byte count to its mono 16-bit size: a 1000-byte stereo 8-bit
					// read stays 1000 bytes, while a stereo 16-bit one becomes 500.
					length = (int)(length * (16.0 / aisModulator.getFormat().getSampleSizeInBits()) * (1.0 / aisModulator.getFormat().getChannels()));
					if (length > 0)
					{
						queueInputModulator.Write(mono16, 0, length);
					}
					blockCount = queueInputModulator.QueueSizeInBytes() / modulatorRead.Length;
				}
				while (blockCount == 0);

				// Recomputed because the read loop may have stopped at end of stream; less than a
				// full block ends the run, and those leftover queued bytes are not processed.
				blockCount = queueInputModulator.QueueSizeInBytes() / modulatorRead.Length;
				if (blockCount > 0)
				{
					queueInputModulator.Read(modulatorRead);

					for (int i = 0; i < (windowLength - windowOverlap); i++)
					{
						tempModulator[i + windowOverlap] = BitConverter.ToInt16(modulatorRead, i * sizeof(Int16));
					}
					r = windowLength - windowOverlap;
				}
				else
				{
					r = -1;
					break;
				}

				do
				{
					// The carrier uses LoopRead while the modulator uses read; only the modulator
					// path sets r to -1, so the modulator decides the run length.
					length = aisCarrier.LoopRead(carrierInput, 0, carrierInput.Length);
					if (length <= 0)
					{
						break;
					}
					byte[] mono = QuaviNor.YAPI.ByteStreamMonoStereoConvert(carrierInput, aisCarrier.getFormat().getChannels(), aisCarrier.getFormat().getSampleSizeInBits(), 1, false);
					byte[] mono16 = QuaviNor.YAPI.ByteStreamBitSizeConvert_16_8_to_8_16(mono, aisCarrier.getFormat().getSampleSizeInBits(), 16, false);
					length = (int)(length * (16.0 / aisCarrier.getFormat().getSampleSizeInBits()) * (1.0 / aisCarrier.getFormat().getChannels()));
					queueInputCarrier.Write(mono16, 0, length);
					blockCount = queueInputCarrier.QueueSizeInBytes() / carrierRead.Length;
				}
				while (blockCount == 0);

				// If no full carrier block arrives, tempCarrier keeps its previous samples for
				// this window.
				if (blockCount > 0)
				{
					queueInputCarrier.Read(carrierRead);

					for (int i = 0; i < (windowLength - windowOverlap); i++)
					{
						tempCarrier[i + windowOverlap] = BitConverter.ToInt16(carrierRead, i * sizeof(Int16));
					}
				}


				if (r == (windowLength - windowOverlap))
				{
					modulatorWindow = QuaviNor.YAPI.Int16ToDouble(tempModulator, windowLength);
					carrierWindow = QuaviNor.YAPI.Int16ToDouble(tempCarrier, windowLength);

					CookWindow(modulatorWindow, carrierWindow, window, windowLength);

					if (firstWindow)
					{
						Array.Copy(window, currentWindow, windowLength);
						// Only the first windowLength − windowOverlap samples are queued; the rest
						// is held in previousWindow for the next cross-fade.
						outputQueue.Write(currentWindow, 0, windowLength - windowOverlap);
					}
					else
					{
						Array.Copy(window, currentWindow, windowLength);

						for (int i = 0; i < windowOverlap; i++)
						{
							// A linear cross-fade fades the new window in and the previous tail
							// out. With overlap 4 at i = 1, this gives 0.25 of the new sample plus
							// 0.75 of previousWindow[windowLength − 3].
							currentWindow[i] = currentWindow[i] * (i / (double)windowOverlap) + previousWindow[windowLength - windowOverlap + i] * ((windowOverlap - i) / (double)windowOverlap);
						}

						outputQueue.Write(currentWindow, 0, windowLength - windowOverlap);
					}

					// Slides the last windowOverlap input samples to the front so the next window
					// starts with them.
					for (int i = 0; i < windowOverlap; i++)
					{
						tempModulator[i] = tempModulator[windowLength - windowOverlap + i];
						tempCarrier[i] = tempCarrier[windowLength - windowOverlap + i];
					}
					// Rotates the buffers so previousWindow holds this window's output, whose tail the
					// next cross-fade uses.
					Array.Copy(currentWindow, swap, currentWindow.Length);
					Array.Copy(previousWindow, currentWindow, currentWindow.Length);
					Array.Copy(swap, previousWindow, currentWindow.Length);

					// Only whole slices leave the queue here; a partial remainder waits for later
					// windows or the final dump after the loop.
					int queueSlices = outputQueue.QueueSizeInSamples() / slice.Length;

					// Stop is checked per slice, so a stop request halts output without draining
					// the queue.
					for (int i = 0; (i < queueSlices) && !profile.GetBool("bVocodeStop"); i++)
					{
						outputQueue.Read(slice);

						scaledSlice = QuaviNor.YAPI.Volume(slice, volume);

						if (profile.GetBool("bLineOut"))
						{
							// Each sample goes out as two bytes, hence the count of samples times
							// two.
							line.write(QuaviNor.YAPI.Double2Byte(scaledSlice), 0, scaledSlice.Length * 2);
						}

						if (profile.GetBool("bFileSave"))
						{
							fileSave.Write(QuaviNor.YAPI.Double2Byte(scaledSlice), scaledSlice.Length * 2);
						}

						LineOutBytesWritten += (UInt64)scaledSlice.Length * 2;

						// Bytes divided by rate × 2 give seconds, scaled to ten-millionths to
						// match the duration. Example: 882000 bytes at 44100 Hz is 10 s, or 1e8;
						// times 100 over a 2e8 duration gives 50. An event is raised only when the
						// value rises.
						int newpercent = (int)(LineOutBytesWritten * 1000 * 1000 * 10 / (UInt64)(aisModulator.getFormat().getSampleRate() * 2) * 100 / modulatorduration);
						if (newpercent > percent)
						{
							percent = newpercent;
							profile.Send_UpdateEvent(this, newpercent);
						}

						if (!bLicense)
						{
							// Without bLicense, once more than 66 seconds of output have been
							// produced, r becomes -1 and the main loop ends at its next pass.
							if (LineOutBytesWritten / (UInt64)(aisModulator.getFormat().getSampleRate() * 2) > 66)
							{
								r = -1;
							}
						}
					}
				}
				else
				{
					modulatorWindow = QuaviNor.YAPI.Int16ToDouble(tempModulator, windowLength);
					carrierWindow = QuaviNor.YAPI.Int16ToDouble(tempCarrier, windowLength);

					CookWindow(modulatorWindow, carrierWindow, window, windowLength);

					Array.Copy(window, currentWindow, windowLength);

					for (int i = 0; i < windowOverlap; i++)
					{
						currentWindow[i] = currentWindow[i] * (i / (double)windowOverlap) + previousWindow[windowLength - windowOverlap + i] * ((windowOverlap - i) / (double)windowOverlap);
					}

					outputQueue.Write(currentWindow, 0, r);
				}
				// From the second window on, windowOverlap comes from the profile.
				firstWindow = false;
			}

			// Samples left that did not fill a whole line slice; with none left, an open save file
			// is closed before returning.
			int dataLength = outputQueue.QueueSizeInSamples();
			// This early return skips both the final progress event and the done event sent at the
			// end.
			if (dataLength == 0)
			{
				if (profile.GetBool("bFileSave"))
				{
					fileSave.Close();
					profile.WriteBool("bFileSave", false);
				}
				return;
			}

			// Dump final data
			slice = new double[dataLength];
			scaledSlice = new double[dataLength];
			outputQueue.Read(slice, 0, dataLength);
			scaledSlice = QuaviNor.YAPI.Volume(slice, volume);

			if (profile.GetBool("bLineOut"))
			{
				line.write(QuaviNor.YAPI.Double2Byte(scaledSlice), 0, dataLength * 2);
			}

			if (profile.GetBool("bFileSave"))
			{
				fileSave.Write(QuaviNor.YAPI.Double2Byte(scaledSlice), dataLength * 2);
				fileSave.Close();
				// Clears the save firstWindow so a later run only plays unless saving is chosen again.
				profile.WriteBool("bFileSave", false);
			}

			// Progress is set to 100 before the done event.
			profile.Send_UpdateEvent(this, 100);

			profile.Send_DoneEvent();
		}
	}
}
