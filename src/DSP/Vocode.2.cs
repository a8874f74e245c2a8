using System;
using System.IO;
using System.Windows.Forms;

namespace QuaviNor.DSP
{
	/// <summary>
	/// Reshapes a carrier by the band loudness of a modulator, window by window, with cross-faded
	/// overlap between windows.
	/// </summary>
	public class Vocode
	{
		YProfile profile;

		int windowOverlap;
		int channelCount;

		public Vocode(QuaviNor.YProfile profile)
		{
			this.profile = profile;
		}

		/// <summary>
		/// Buffers hold interleaved real and imaginary pairs, so windowLength doubles cover
		/// windowLength / 2 complex bins. Each channel takes its bins from the front and mirrors
		/// them from the back of the spectrum.
		/// </summary>
		void CookWindow(double[] modulator, double[] carrier, double[] output, int windowLength)
		{
			bool bModulator = true;
			bool bCarrier = true;
			int iPitch = profile.GetInt("iPitch");
			int iLowChannel = profile.GetInt("iLowLimit");
			int iHighChannel = profile.GetInt("iHighLimit", channelCount);

			QuaviNor.FFT dspHelper = new QuaviNor.FFT();
			QuaviNor.Windowing window = new QuaviNor.Windowing();

			// Example: windowLength 1024 and 8 channels give 64 per channel; the last channel
			// takes 512 - 64 * 7 = 64 plus any rounding remainder.
			int eachChannelLength = windowLength / (channelCount * 2);
			int lastChannelLength = windowLength / 2 - eachChannelLength * (channelCount - 1);

			// Only the modulator is windowed; the carrier spectrum is used as it is.
			window.setWindowType(WindowType.Hann);
			window.apply(modulator);

			dspHelper.four1(modulator, 1);
			dspHelper.four1(carrier, 1);

			dspHelper.normalize_fft(modulator, windowLength);
			dspHelper.normalize_fft(carrier, windowLength);

			double[] compVector = new double[channelCount];
			double[] proportionalityVector = new double[channelCount];

			int i;
			for (i = 0; i < channelCount; i++)
			{
				compVector[i] = 1.2;

				proportionalityVector[i] = 1.000;
			}

			double[] template1 = new double[output.Length];
			int diff = 0;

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
					diff = (c) + iPitch;

					n = 0;
					a = c * eachChannelLength;
					b = windowLength - a - 2;

					int dsta = diff * eachChannelLength;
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

			// From here the modulator holds the shifted spectrum; bands that received nothing have
			// zero power.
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

				// Keeps a silent carrier band from dividing by zero; such a band has zero bins, so
				// its output stays zero anyway.
				if (carrierVoicePower == 0)
				{
					carrierVoicePower = 0.000001;
				}

				// After this the value is the reciprocal gain, so each band is scaled to unit
				// carrier power times the modulator's power.
				carrierVoicePower = proportionalityVector[c] / carrierVoicePower;

				if (bCarrier)
				{
					// Filtering out sub block start
					if (c < iLowChannel || c > iHighChannel)
					{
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

			// The inverse transform leaves the result in output, in place.
			dspHelper.four1(output, -1);
		}
		
		/// <summary>
		/// Reads both streams as mono 16-bit, runs CookWindow per window, and sends the cross-faded
		/// result to the line, the save file, or both, until stopped or the modulator runs out.
		/// </summary>
		public void Cooker(QuaviNor.ZenriNex.AudioInputStream aisCarrier, QuaviNor.ZenriNex.AudioInputStream aisModulator, QuaviNor.ZenriNex.OutputDataLine line, int lineBufferSize)
		{
			QuaviNor.FileWrite fileSave = new QuaviNor.FileWrite();

			if (profile.GetBool("bFileSave"))
			{
				string FileName = profile.GetString("sSaveFileName");
				string FileNameNew = System.IO.Path.GetFileNameWithoutExtension(FileName) + ".wav";
				FileNameNew = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(FileName), FileNameNew);
				profile.WriteString("sSavedFile", FileNameNew);
				fileSave.Open(FileNameNew, (ushort)1, (UInt32)aisModulator.getFormat().getSampleRate(), (ushort)16, 44100);
			}

			bool bLicense = profile.GetBoolGlobal("bLicense");

			int windowLength = profile.GetInt("iWindowLength");
			int volume = profile.GetInt("iVolume");

			QuaviNor.FFT fft = new QuaviNor.FFT();

			int r = 0;

			bool flag = true;
			double[] ps_in1;
			double[] ps_in2;
			double[] ps_out = new double[windowLength];
			double[] ps_temp3 = new double[windowLength];
			double[] ps_ifft1 = new double[windowLength];
			double[] ps_ifft2 = new double[windowLength];
			Int16[] ibuf1 = new Int16[windowLength];
			Int16[] ibuf2 = new Int16[windowLength];
			double[] ifft1 = new double[lineBufferSize / 2];
			double[] ifft2 = new double[lineBufferSize / 2];

			QuaviNor.YDoubleQueue queue_updn = new QuaviNor.YDoubleQueue();
			QuaviNor.YDoubleQueue queue_upup = new QuaviNor.YDoubleQueue();
			QuaviNor.YDoubleQueue queue_workvolume = new QuaviNor.YDoubleQueue();
			QuaviNor.YQueue queueInputCarrier = new QuaviNor.YQueue();
			QuaviNor.YQueue queueInputModulator = new QuaviNor.YQueue();

			int carrierInputSize = aisCarrier.getBufferSize();
			byte[] carrierInput = new Byte[carrierInputSize];

			int modulatorInputSize = aisModulator.getBufferSize();
			byte[] modulatorInput = new Byte[modulatorInputSize];

			UInt64 modulatorduration = aisModulator.GetFileDuration();
			UInt64 LineOutBytesWritten = 0;
			int percent = -1;

			while (!profile.GetBool("bVocodeStop", false))
			{
				if (r == -1) break;

				channelCount = profile.GetInt("iChannelCount");
				volume = profile.GetInt("iVolume");

				// The first window has no earlier window to overlap with, so it reads a full
				// window of new samples.
				if (flag)
				{
					windowOverlap = 0;
				}
				else
				{
					windowOverlap = profile.GetInt("iWindowOverlap");
				}

				// Each pass reads only the new samples; the first windowOverlap slots of ibuf1 and
				// ibuf2 hold the tail kept from the last window.
				byte[] inbuf1 = new Byte[(windowLength - windowOverlap) * 2];
				byte[] inbuf2 = new Byte[(windowLength - windowOverlap) * 2];

				int length = 0;
				int q = 0;
				do
				{
					length = aisModulator.read(modulatorInput, 0, modulatorInput.Length);
					if (length <= 0)
					{
						break;
					}
					byte[] MonoUnSigned = QuaviNor.YAPI.ByteStreamMonoStereoConvert(modulatorInput, aisModulator.getFormat().getChannels(), aisModulator.getFormat().getSampleSizeInBits(), 1, false);
					byte[] SampleSize_16Signed = QuaviNor.YAPI.ByteStreamBitSizeConvert_16_8_to_8_16(MonoUnSigned, aisModulator.getFormat().getSampleSizeInBits(), 16, false);
					length = (int)(length * (16.0 / aisModulator.getFormat().getSampleSizeInBits()) * (1.0 / aisModulator.getFormat().getChannels()));
					if (length > 0)
					{
						queueInputModulator.Write(SampleSize_16Signed, 0, length);
					}
					q = queueInputModulator.QueueSizeInBytes() / inbuf1.Length;
				}
				while (q == 0);

				q = queueInputModulator.QueueSizeInBytes() / inbuf1.Length;
				if (q > 0)
				{
					queueInputModulator.Read(inbuf1);

					for (int i = 0; i < (windowLength - windowOverlap); i++)
					{
						ibuf1[i + windowOverlap] = BitConverter.ToInt16(inbuf1, i * sizeof(Int16));
					}
					r = windowLength - windowOverlap;
				}
				else
				{
					// Modulator exhausted: ends the loop; whatever is still queued goes out after
					// the loop.
					r = -1;
					break;
				}

				do
				{
					// LoopRead wraps the carrier, so a shorter carrier repeats under a longer
					// modulator.
					length = aisCarrier.LoopRead(carrierInput, 0, carrierInput.Length);
					if (length <= 0)
					{
						break;
					}
					byte[] MonoUnSigned = QuaviNor.YAPI.ByteStreamMonoStereoConvert(carrierInput, aisCarrier.getFormat().getChannels(), aisCarrier.getFormat().getSampleSizeInBits(), 1, false);
					byte[] SampleSize_16Signed = QuaviNor.YAPI.ByteStreamBitSizeConvert_16_8_to_8_16(MonoUnSigned, aisCarrier.getFormat().getSampleSizeInBits(), 16, false);
					length = (int)(length * (16.0 / aisCarrier.getFormat().getSampleSizeInBits()) * (1.0 / aisCarrier.getFormat().getChannels()));
					queueInputCarrier.Write(SampleSize_16Signed, 0, length);
					q = queueInputCarrier.QueueSizeInBytes() / inbuf2.Length;
				}
				while (q == 0);

				if (q > 0)
				{
					queueInputCarrier.Read(inbuf2);

					for (int i = 0; i < (windowLength - windowOverlap); i++)
					{
						ibuf2[i + windowOverlap] = BitConverter.ToInt16(inbuf2, i * sizeof(Int16));
					}
				}


				if (r == (windowLength - windowOverlap))
				{
					ps_in1 = QuaviNor.YAPI.Int16ToDouble(ibuf1, windowLength);
					ps_in2 = QuaviNor.YAPI.Int16ToDouble(ibuf2, windowLength);

					CookWindow(ps_in1, ps_in2, ps_out, windowLength);

					if (flag)
					{
						Array.Copy(ps_out, ps_ifft1, windowLength);
						queue_updn.Write(ps_ifft1, 0, windowLength - windowOverlap);
					}
					else
					{
						Array.Copy(ps_out, ps_ifft1, windowLength);

						for (int i = 0; i < windowOverlap; i++)
						{
							// Linear cross-fade: the new window fades in while the kept tail of
							// the previous window fades out, over windowOverlap samples.
							ps_ifft1[i] = ps_ifft1[i] * (i / (double)windowOverlap) + ps_temp3[windowLength - windowOverlap + i] * ((windowOverlap - i) / (double)windowOverlap);
						}

						queue_updn.Write(ps_ifft1, 0, windowLength - windowOverlap);
					}

					for (int i = 0; i < windowOverlap; i++)
					{
						ibuf1[i] = ibuf1[windowLength - windowOverlap + i];
						ibuf2[i] = ibuf2[windowLength - windowOverlap + i];
					}
					// Rotates the buffers so ps_temp3 holds this window's output, whose tail the
					// next cross-fade uses.
					Array.Copy(ps_ifft1, ps_ifft2, ps_ifft1.Length);
					Array.Copy(ps_temp3, ps_ifft1, ps_ifft1.Length);
					Array.Copy(ps_ifft2, ps_temp3, ps_ifft1.Length);

					int queueSlices = queue_updn.QueueSizeInSamples() / ifft1.Length;

					for (int i = 0; (i < queueSlices) && !profile.GetBool("bVocodeStop"); i++)
					{
						queue_updn.Read(ifft1);

						ifft2 = QuaviNor.YAPI.Volume(ifft1, volume);

						if (profile.GetBool("bLineOut"))
						{
							line.write(QuaviNor.YAPI.Double2Byte(ifft2), 0, ifft2.Length * 2);
						}

						if (profile.GetBool("bFileSave"))
						{
							fileSave.Write(QuaviNor.YAPI.Double2Byte(ifft2), ifft2.Length * 2);
						}

						LineOutBytesWritten += (UInt64)ifft2.Length * 2;

						// Bytes are converted to 100-ns units against the modulator duration;
						// example: 88,200 bytes at 44,100 Hz is one second.
						int newpercent = (int)(LineOutBytesWritten * 1000 * 1000 * 10 / (UInt64)(aisModulator.getFormat().getSampleRate() * 2) * 100 / modulatorduration);
						if (newpercent > percent)
						{
							percent = newpercent;
							profile.Send_UpdateEvent(this, newpercent);
						}

						if (!bLicense)
						{
							// In trial mode output stops after more than 66 seconds of audio; r =
							// -1 ends the outer loop on its next check.
							if (LineOutBytesWritten / (UInt64)(aisModulator.getFormat().getSampleRate() * 2) > 66)
							{
								r = -1;
							}
						}
					}
				}
				else
				{
					ps_in1 = QuaviNor.YAPI.Int16ToDouble(ibuf1, windowLength);
					ps_in2 = QuaviNor.YAPI.Int16ToDouble(ibuf2, windowLength);

					CookWindow(ps_in1, ps_in2, ps_out, windowLength);

					Array.Copy(ps_out, ps_ifft1, windowLength);

					for (int i = 0; i < windowOverlap; i++)
					{
						ps_ifft1[i] = ps_ifft1[i] * (i / (double)windowOverlap) + ps_temp3[windowLength - windowOverlap + i] * ((windowOverlap - i) / (double)windowOverlap);
					}

					queue_updn.Write(ps_ifft1, 0, r);
				}
				flag = false;
			}

			// Samples left that did not fill a whole line slice; with none left, an open save file
			// is closed before returning.
			int dataLength = queue_updn.QueueSizeInSamples();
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
			ifft1 = new double[dataLength];
			ifft2 = new double[dataLength];
			queue_updn.Read(ifft1, 0, dataLength);
			ifft2 = QuaviNor.YAPI.Volume(ifft1, volume);

			if (profile.GetBool("bLineOut"))
			{
				line.write(QuaviNor.YAPI.Double2Byte(ifft2), 0, dataLength * 2);
			}

			if (profile.GetBool("bFileSave"))
			{
				fileSave.Write(QuaviNor.YAPI.Double2Byte(ifft2), dataLength * 2);
				fileSave.Close();
				// Clears the save flag so a later run only plays unless saving is chosen again.
				profile.WriteBool("bFileSave", false);
			}

			profile.Send_UpdateEvent(this, 100);

			profile.Send_DoneEvent();
		}
	}
}
