/*
 * Channel-vocodes two audio streams: Cooker cuts the modulator and carrier into overlapping 16-bit
 * mono windows, CookWindow reshapes the carrier's spectrum band by band to follow the modulator's
 * band magnitudes, and Cooker crossfades the results, scales them by the volume setting and writes
 * them to the line and/or a file. Channel count, volume and overlap are reread from the profile on
 * each window, and the channelCount field must be set before CookWindow runs, since CookWindow
 * divides by it.
 */
using System;
using System.IO;
using QuaviNor.ZenriNex;

namespace QuaviNor.DSP
{
	public class Vocode
	{
		YProfile profile;
		int windowOverlap;
		int channelCount;
		
		public Vocode(YProfile profile)
		{
			this.profile = profile;
		}
		
		/// <summary>
		/// Transforms both windows with four1, shifts the modulator's bands by iPitch channels,
		/// then scales each carrier band by the ratio of modulator to carrier magnitude sums and
		/// inverse-transforms the result into output. Bins are taken as pairs (k, k+1) counted up
		/// from the low end and (m, m+1) mirrored at windowLength - k - 2.
		/// </summary>
		void CookWindow(double[] modulator, double[] carrier, double[] output,
		                int windowLength)
		{
			bool bToneMap = true;
			//低域、高域の制限をつける
			bool bLimit = true;
			int iPitch = profile.GetInt("iPitch");
			int iLowLimit = profile.GetInt("iLowLimit");
			// When the key is absent, the current channelCount is stored as its value, so later
			// windows keep that first upper limit even if the channel count changes.
			int iHighLimit = profile.GetInt("iHighLimit", channelCount);
			FFT fft = new FFT();
			Windowing window = new Windowing();
			window.setWindowType(WindowType.Hamming);
			window.apply(modulator);
			fft.four1(modulator, 1);
			fft.four1(carrier, 1);
			fft.normalize_fft(modulator, windowLength);
			fft.normalize_fft(carrier, windowLength);

			int i;
			int j;
			int k;
			int m;
			// Band width over the lower half of the spectrum: windowLength 1024 with 15 channels
			// gives step 1024/30 = 34, and the last band takes the remainder 512 - 34*14 = 36 so
			// the bands reach the middle.
			int step = windowLength / (channelCount * 2);
			int lastChannelLength = windowLength / 2 - step * (channelCount - 1);
			double[] peakBoost = new double[channelCount];
			double[] outputGain = new double[channelCount];
			
			
			for (i = 0; i < channelCount; i++) {
				peakBoost[i] = 1.2;
				outputGain[i] = 1.0;
			}
			double[] buf = new double[output.Length];
			int targetChannel = 0;
			if (bToneMap) {
				for (i = 0;i<channelCount;i++){
					int channelLength;
					channelLength = (i==channelCount-1)? lastChannelLength : step;
					// Band i moves to band i + iPitch; with iPitch 2, band 0 lands at band 2, and
					// destinations outside the lower half are dropped, leaving those bins at zero
					// in buf.
					targetChannel = i + iPitch;
					for(j = 0,k = i * step,m = windowLength - k - 2;j < channelLength;j++,k++,m--){
						int n = targetChannel * step + j;
						int p = windowLength - n - 2;
						if(n >= 0 && n < windowLength / 2){
							buf[n] = modulator[k];
							buf[n+1] = modulator[k+1];
							buf[p] = modulator[m];
							buf[p+1] = modulator[m+1];
						}
					}
				}
			}
			Array.Copy(buf,modulator,output.Length);
			for(i = 0;i<channelCount;i++){
				int channelLength;
				channelLength = (i==channelCount-1)? lastChannelLength : step;
				double modulatorPower = 0.0;
				double carrierPower = 0.0;
				
				for(j = 0,k = i * step,m = windowLength - k - 2;j < channelLength;j++,k++,m--){
					double magnitudesquared;
					magnitudesquared = carrier[k] * carrier[k] + carrier[k+1] * carrier[k+1];
					double magnitude2 = carrier[m] * carrier[m] + carrier[m+1] * carrier[m+1];
					// Band power sums magnitudes, not squared magnitudes, of both the low-side and
					// the mirrored bins.
					carrierPower += Math.Sqrt(magnitudesquared) + Math.Sqrt(magnitude2);
					magnitudesquared = modulator[k] * modulator[k] + modulator[k+1] * modulator[k+1];
					magnitude2 = modulator[m] * modulator[m] + modulator[m+1] * modulator[m+1];
					modulatorPower += Math.Sqrt(magnitudesquared) + Math.Sqrt(magnitude2);
				}
				modulatorPower *= peakBoost[i];
				// The floor keeps a silent carrier band from dividing by zero.
				if(carrierPower == 0.0)
					carrierPower = 0.000001;
				// carrierPower now holds gain / carrier sum, so each carrier bin is multiplied by
				// modulatorSum / carrierSum; a carrier sum of 4 and a boosted modulator sum of 2
				// halve every bin in the band.
				carrierPower = outputGain[i] / carrierPower;
				if(bLimit){
					// Bands outside iLowLimit..iHighLimit, both ends inclusive, are silenced.
					if(i<iLowLimit || i>iHighLimit){
						for(j = 0,k = i * step,m = windowLength - k - 2;j < channelLength;j++,k++,m--){
							output[k] = 0.0;
							output[k+1] = 0.0;
							output[m] = 0.0;
							output[m+1] = 0.0;
						}
					}
					else{
						for(j = 0,k = i * step,m = windowLength - k - 2;j < channelLength;j++,k++,m--){
							output[k] = carrier[k] * carrierPower * modulatorPower;
							output[k+1] = carrier[k+1] * carrierPower * modulatorPower;
							output[m] = carrier[m] * carrierPower * modulatorPower;
							output[m+1] = carrier[m+1] * carrierPower * modulatorPower;
						}
					}
				}
			}
			fft.four1(output,-1);
		}

		/// <summary>
		/// Runs until bVocodeStop is set, the modulator lacks a full block, or the trial limit is
		/// hit, then flushes what is left in the output queue and raises the final progress and
		/// done events.
		/// </summary>
		public void Cooker(AudioInputStream aisCarrier,AudioInputStream aisModulator
		                   ,OutputDataLine line,int lineBufferSize)
		{
			FileWrite fileSave = new FileWrite();
			
			if(profile.GetBool("bFileSave")){
				string path = profile.GetString("sSaveFileName");
				string savePath = Path.GetFileNameWithoutExtension(path) + ".wav";
				savePath = Path.Combine(Path.GetDirectoryName(path),savePath);
				profile.WriteString("sSavedFile",savePath);
				fileSave.Open(savePath,1,(uint)aisModulator.getFormat().getSampleRate(),16,44100);
			}
			bool bLicense = profile.GetBoolGlobal("bLicense");
			int windowLength = profile.GetInt("iWindowLength");
			int iGain = profile.GetInt("iVolume");
			int modulatorSampleCount = 0;
			bool firstWindow = true;
			double[] modulatorWindow;
			double[] carrierWindow;
			double[] window = new double[windowLength];
			double[] currentWindow = new double[windowLength];
			double[] previousWindow = new double[windowLength];
			double[] swap = new double[windowLength];
			short[] tempModulator = new short[windowLength];
			short[] tempCarrier = new short[windowLength];
			double[] slice = new double[lineBufferSize / 2];
			double[] scaledSlice = new double[lineBufferSize / 2];
			YDoubleQueue outputQueue = new YDoubleQueue();
			YQueue queueCarrier = new YQueue();
			YQueue queueModulator = new YQueue();
			int blockCount;
			int byteCount;
			byte[] bufferCarrier = new byte[aisCarrier.getBufferSize()];
			byte[] bufferModulator = new byte[aisModulator.getBufferSize()];
			ulong fileLength;
			fileLength = aisModulator.GetFileDuration();
			ulong tickCount = 0;
			int oldUpdate = -1;
			
			byte[] modulatorRead;
			byte[] carrierRead;
			
			while((!profile.GetBool("bVocodeStop",false)) && modulatorSampleCount != -1){
				channelCount = profile.GetInt("iChannelCount");
				iGain = profile.GetInt("iVolume");
				if(firstWindow){
					// The first window has no previous tail to blend with, so it reads a full
					// windowLength of new samples; later windows read windowLength - overlap new
					// samples and reuse the kept overlap.
					windowOverlap = 0;
				}
				else{
					windowOverlap = profile.GetInt("iWindowOverlap");
				}
				modulatorRead = new byte[(windowLength - windowOverlap) * 2];
				carrierRead = new byte[(windowLength - windowOverlap) * 2];
				blockCount = 0;
				for(;;){
					byteCount = aisModulator.read(bufferModulator,0,bufferModulator.Length);
					if(byteCount <= 0)
						break;

					byte[] mono = YAPI.ByteStreamMonoStereoConvert(bufferModulator,aisModulator.getFormat().getChannels(),aisModulator.getFormat().getSampleSizeInBits(),1,false);
					byte[] mono16 = YAPI.ByteStreamBitSizeConvert_16_8_to_8_16(mono,aisModulator.getFormat().getSampleSizeInBits(),16,false);
					// Byte count after conversion to 16-bit mono: 1000 bytes of 8-bit stereo
					// become 1000 * 2 * 0.5 = 1000 bytes.
					byteCount = (int)(byteCount * (16.0 / aisModulator.getFormat().getSampleSizeInBits()) * (1.0 / aisModulator.getFormat().getChannels()));
					if(byteCount > 0) queueModulator.Write(mono16,0,byteCount);
					
					blockCount = queueModulator.QueueSizeInBytes() / modulatorRead.Length;
					if(blockCount != 0)
						break;
				}
				blockCount = queueModulator.QueueSizeInBytes() / modulatorRead.Length;
				if(blockCount >0){
					queueModulator.Read(modulatorRead);
					for(int i = 0;i<windowLength - windowOverlap;i++)
						tempModulator[i + windowOverlap] = BitConverter.ToInt16(modulatorRead,2 * i);
					modulatorSampleCount = windowLength - windowOverlap;
				}
				else{
					// Less than one full block ends the main loop at once; leftover modulator
					// bytes still in the queue are not processed.
					modulatorSampleCount = -1;
					break;
				}
				
				
				for(;;){
					byteCount = aisCarrier.LoopRead(bufferCarrier,0,bufferCarrier.Length);
					if(byteCount <= 0)
						break;
					byte[] mono = YAPI.ByteStreamMonoStereoConvert(bufferCarrier,aisCarrier.getFormat().getChannels(),aisCarrier.getFormat().getSampleSizeInBits(),1,false);
					byte[] mono16 = YAPI.ByteStreamBitSizeConvert_16_8_to_8_16(mono,aisCarrier.getFormat().getSampleSizeInBits(),16,false);
					byteCount = (int)(byteCount * (16.0 / aisCarrier.getFormat().getSampleSizeInBits()) * (1.0 / aisCarrier.getFormat().getChannels()));
					queueCarrier.Write(mono16,0,byteCount);
					blockCount = queueCarrier.QueueSizeInBytes() / carrierRead.Length;
					if(blockCount != 0)
						break;
				}
				if(blockCount > 0){
					queueCarrier.Read(carrierRead);
					for(int i = 0;i<windowLength - windowOverlap;i++)
						tempCarrier[i + windowOverlap] = BitConverter.ToInt16(carrierRead,2 * i);
				}

				if(modulatorSampleCount == windowLength - windowOverlap){
					
					modulatorWindow = YAPI.Int16ToDouble(tempModulator,windowLength);
					carrierWindow = YAPI.Int16ToDouble(tempCarrier,windowLength);
					CookWindow(modulatorWindow,carrierWindow,window,windowLength);
					// Only the first windowLength - overlap samples are emitted; the tail is held
					// back to be blended into the start of the next window.
					if(firstWindow){
						Array.Copy(window,currentWindow,windowLength);
						outputQueue.Write(currentWindow,0,windowLength - windowOverlap);
					}
					else{
						Array.Copy(window,currentWindow,windowLength);
						// Linear crossfade: sample i weights the new window by i and the previous
						// tail by overlap - i; with overlap 4, sample 1 is (1*new + 3*old)/4.
						for(int i = 0;i<windowOverlap;i++)
							currentWindow[i] = ((currentWindow[i] * i) + (previousWindow[windowLength - windowOverlap + i] * (windowOverlap - i))) / windowOverlap;
						outputQueue.Write(currentWindow,0,windowLength - windowOverlap);
					}
					// Carry the last overlap input samples to the front so the next window starts
					// with them.
					for(int i = 0;i<windowOverlap;i++){
						tempModulator[i] = tempModulator[windowLength - windowOverlap + i];
						tempCarrier[i] = tempCarrier[windowLength - windowOverlap + i];
					}
					// Swaps the two buffers so previousWindow holds the window just emitted, ready
					// for the next crossfade.
					Array.Copy(currentWindow,swap,currentWindow.Length);
					Array.Copy(previousWindow,currentWindow,currentWindow.Length);
					Array.Copy(swap,previousWindow,currentWindow.Length);
					
					// Only whole slices of lineBufferSize/2 samples, i.e. lineBufferSize bytes,
					// leave here; a partial slice waits for a later window or the final flush.
					int length = outputQueue.QueueSizeInSamples() / slice.Length;
					for(int i = 0;i < length && !profile.GetBool("bVocodeStop");i++){
						outputQueue.Read(slice);
						scaledSlice = YAPI.Volume(slice,iGain);
						if(profile.GetBool("bLineOut"))
							line.write(YAPI.Double2Byte(scaledSlice),0,scaledSlice.Length*2);
						if(profile.GetBool("bFileSave"))
							fileSave.Write(YAPI.Double2Byte(scaledSlice),scaledSlice.Length*2);
						tickCount += (ulong)scaledSlice.Length * 2;
						// tickCount counts bytes, so dividing by sampleRate*2 gives seconds of
						// output, scaled by 10^7 before comparing with fileLength; progress events
						// fire only when this value rises.
						int percent = (int)(tickCount * 1000UL * 10000UL / (ulong)(aisModulator.getFormat().getSampleRate() * 2L) * 100UL / fileLength);
						if(percent > oldUpdate){
							oldUpdate = percent;
							profile.Send_UpdateEvent(this,percent);
						}
						// Without a license, processing ends after this window once output passes
						// 66 seconds.
						if(!bLicense && (tickCount / (ulong)(aisModulator.getFormat().getSampleRate() * 2) > 66))
							modulatorSampleCount = -1;
					}
				}
				else{
					modulatorWindow = YAPI.Int16ToDouble(tempModulator,windowLength);
					carrierWindow = YAPI.Int16ToDouble(tempCarrier,windowLength);
					CookWindow(modulatorWindow,carrierWindow,window,windowLength);
					Array.Copy(window,currentWindow,windowLength);
					for(int i = 0;i<windowOverlap;i++)
						currentWindow[i] = ((currentWindow[i] * i) + (previousWindow[windowLength - windowOverlap + i] * (windowOverlap - i))) / windowOverlap;
					outputQueue.Write(currentWindow,0,modulatorSampleCount);
				}
				firstWindow = false;
			}

			//あとしまつ
			
			///残ったデータを吐き出す
			int remaining = outputQueue.QueueSizeInSamples();
			// With nothing left, the file is closed and the method returns without sending the
			// 100% update or the done event.
			if(remaining == 0){
				if(profile.GetBool("bFileSave")){
					fileSave.Close();
					// Cleared so that a later run saves only if the flag is set again.
					profile.WriteBool("bFileSave",false);
				}
				return;
			}
			slice = new double[remaining];
			scaledSlice = new double[remaining];
			outputQueue.Read(slice,0,remaining);
			scaledSlice = YAPI.Volume(slice,iGain);
			if(profile.GetBool("bLineOut"))
				line.write(YAPI.Double2Byte(scaledSlice),0,remaining*2);
			if(profile.GetBool("bFileSave"))
				fileSave.Write(YAPI.Double2Byte(scaledSlice),remaining*2);
			if(profile.GetBool("bFileSave")){
				fileSave.Close();
				profile.WriteBool("bFileSave",false);
			}
			profile.Send_UpdateEvent(this,100);
			profile.Send_DoneEvent();
		}
	}
}
