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
		
		void CookWindow(double[] modulator, double[] carrier, double[] output,
		                int windowLength)
		{
			bool bToneMap = true;
			//低域、高域の制限をつける
			bool bLimit = true;
			int iPitch = profile.GetInt("iPitch");
			int iLowLimit = profile.GetInt("iLowLimit");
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
			int step = windowLength / (channelCount * 2);
			int z = windowLength / 2 - step * (channelCount - 1);
			double[] peakBoost = new double[channelCount];
			double[] outputGain = new double[channelCount];
			
			
			for (i = 0; i < channelCount; i++) {
				peakBoost[i] = 1.2;
				outputGain[i] = 1.0;
			}
			double[] buf = new double[output.Length];
			int iii = 0;
			if (bToneMap) {
				for (i = 0;i<channelCount;i++){
					int channelLength;
					channelLength = (i==channelCount-1)? z : step;
					iii = i + iPitch;
					for(j = 0,k = i * step,m = windowLength - k - 2;j < channelLength;j++,k++,m--){
						int n = iii * step + j;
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
				channelLength = (i==channelCount-1)? z : step;
				double alpha = 0.0;
				double beta = 0.0;
				
				for(j = 0,k = i * step,m = windowLength - k - 2;j < channelLength;j++,k++,m--){
					double magnitudesquared;
					magnitudesquared = carrier[k] * carrier[k] + carrier[k+1] * carrier[k+1];
					double magnitude2 = carrier[m] * carrier[m] + carrier[m+1] * carrier[m+1];
					beta += Math.Sqrt(magnitudesquared) + Math.Sqrt(magnitude2);
					magnitudesquared = modulator[k] * modulator[k] + modulator[k+1] * modulator[k+1];
					magnitude2 = modulator[m] * modulator[m] + modulator[m+1] * modulator[m+1];
					alpha += Math.Sqrt(magnitudesquared) + Math.Sqrt(magnitude2);
				}
				alpha *= peakBoost[i];
				if(beta == 0.0)
					beta = 0.000001;
				beta = outputGain[i] / beta;
				if(bLimit){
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
							output[k] = carrier[k] * beta * alpha;
							output[k+1] = carrier[k+1] * beta * alpha;
							output[m] = carrier[m] * beta * alpha;
							output[m+1] = carrier[m+1] * beta * alpha;
						}
					}
				}
			}
			fft.four1(output,-1);
		}

		public void Cooker(AudioInputStream aisCarrier,AudioInputStream aisModulator
		                   ,OutputDataLine line,int lineBufferSize)
		{
			FileWrite fw = new FileWrite();
			
			if(profile.GetBool("bFileSave")){
				string path = profile.GetString("sSaveFileName");
				string s_path = Path.GetFileNameWithoutExtension(path) + ".wav";
				s_path = Path.Combine(Path.GetDirectoryName(path),s_path);
				profile.WriteString("sSavedFile",s_path);
				fw.Open(s_path,1,(uint)aisModulator.getFormat().getSampleRate(),16,44100);
			}
			bool bLicense = profile.GetBoolGlobal("bLicense");
			int windowLength = profile.GetInt("iWindowLength");
			int iGain = profile.GetInt("iVolume");
			FFT fft = new FFT();
			int modulatorSampleCount = 0;
			bool firstWindow = true;
			double[] mrsi;
			double[] o2;
			double[] o = new double[windowLength];
			double[] temp = new double[windowLength];
			double[] buf = new double[windowLength];
			double[] t1 = new double[windowLength];
			short[] tempModulator = new short[windowLength];
			short[] tempCarrier = new short[windowLength];
			double[] lb = new double[lineBufferSize / 2];
			double[] rb = new double[lineBufferSize / 2];
			YDoubleQueue lq = new YDoubleQueue();
			YDoubleQueue rq = new YDoubleQueue();
			YDoubleQueue oq = new YDoubleQueue();
			YQueue queueCarrier = new YQueue();
			YQueue queueModulator = new YQueue();
			int availableBufferSize;
			int read;
			int write;
			byte[] bufferCarrier;
			availableBufferSize = aisCarrier.getBufferSize();
			bufferCarrier = new byte[availableBufferSize];
			byte[] bufferModulator;
			availableBufferSize = aisModulator.getBufferSize();
			bufferModulator = new byte[availableBufferSize];
			ulong fileLength;
			fileLength = aisModulator.GetFileDuration();
			ulong tickCount = 0;
			int oldUpdate = -1;
			
			byte[] carrierRead;
			byte[] modulatorRead;
			
			while((!profile.GetBool("bVocodeStop",false)) && modulatorSampleCount != -1){
				channelCount = profile.GetInt("iChannelCount");
				iGain = profile.GetInt("iVolume");
				if(firstWindow){
					windowOverlap = 0;
				}
				else{
					windowOverlap = profile.GetInt("iWindowOverlap");
				}
				carrierRead = new byte[(windowLength - windowOverlap) * 2];
				modulatorRead = new byte[(windowLength - windowOverlap) * 2];
				read = 0;
				for(;;){
					write = aisModulator.read(bufferModulator,0,bufferModulator.Length);
					if(write <= 0)
						break;

					byte[] buffbyte = YAPI.ByteStreamMonoStereoConvert(bufferModulator,aisModulator.getFormat().getChannels(),aisModulator.getFormat().getSampleSizeInBits(),1,false);
					byte[] buffbyte2 = YAPI.ByteStreamBitSizeConvert_16_8_to_8_16(buffbyte,aisModulator.getFormat().getSampleSizeInBits(),16,false);
					write = (int)((double)write * (16.0 / (double)aisModulator.getFormat().getSampleSizeInBits()) * (1.0 / (double)aisModulator.getFormat().getChannels()));
					if(write > 0) queueModulator.Write(buffbyte2,0,write);
					
					read = queueModulator.QueueSizeInBytes() / carrierRead.Length;
					if(read != 0)
						break;
				}
				read = queueModulator.QueueSizeInBytes() / carrierRead.Length;
				if(read >0){
					queueModulator.Read(carrierRead);
					for(int i = 0;i<windowLength - windowOverlap;i++)
						tempModulator[i + windowOverlap] = BitConverter.ToInt16(carrierRead,2 * i);
					modulatorSampleCount = windowLength - windowOverlap;
				}
				else{
					modulatorSampleCount = -1;
					break;
				}
				
				
				for(;;){
					write = aisCarrier.LoopRead(bufferCarrier,0,bufferCarrier.Length);
					if(write <= 0)
						break;
					byte[] buffbyte = YAPI.ByteStreamMonoStereoConvert(bufferCarrier,aisCarrier.getFormat().getChannels(),aisCarrier.getFormat().getSampleSizeInBits(),1,false);
					byte[] buffbyte2 = YAPI.ByteStreamBitSizeConvert_16_8_to_8_16(buffbyte,aisCarrier.getFormat().getSampleSizeInBits(),16,false);
					write = (int)((double)write * (16.0 / (double)aisCarrier.getFormat().getSampleSizeInBits()) * (1.0 / (double)aisCarrier.getFormat().getChannels()));
					queueCarrier.Write(buffbyte2,0,write);
					read = queueCarrier.QueueSizeInBytes() / modulatorRead.Length;
					if(read != 0)
						break;
				}
				if(read > 0){
					queueCarrier.Read(modulatorRead);
					for(int i = 0;i<windowLength - windowOverlap;i++)
						tempCarrier[i + windowOverlap] = BitConverter.ToInt16(modulatorRead,2 * i);
				}

				if(modulatorSampleCount == windowLength - windowOverlap){
					
					mrsi = YAPI.Double2Int16(tempModulator,windowLength);
					o2 = YAPI.Double2Int16(tempCarrier,windowLength);
					CookWindow(mrsi,o2,o,windowLength);
					if(firstWindow){
						Array.Copy(o,temp,windowLength);
						oq.Write(temp,0,windowLength - windowOverlap);
					}
					else{
						Array.Copy(o,temp,windowLength);
						for(int i = 0;i<windowOverlap;i++)
							temp[i] = ((temp[i] * i) + (buf[windowLength - windowOverlap + i] * (windowOverlap - i))) / windowOverlap;
						oq.Write(temp,0,windowLength - windowOverlap);
					}
					for(int i = 0;i<windowOverlap;i++){
						tempModulator[i] = tempModulator[windowLength - windowOverlap + i];
						tempCarrier[i] = tempCarrier[windowLength - windowOverlap + i];
					}
					Array.Copy(temp,t1,temp.Length);
					Array.Copy(buf,temp,temp.Length);
					Array.Copy(t1,buf,temp.Length);
					
					int length = oq.QueueSizeInSamples() / lb.Length;
					for(int i = 0;i < length && !profile.GetBool("bVocodeStop");i++){
						oq.Read(lb);
						rb = YAPI.Volume(lb,iGain);
						if(profile.GetBool("bLineOut"))
							line.write(YAPI.Double2Byte(rb),0,rb.Length*2);
						if(profile.GetBool("bFileSave"))
							fw.Write(YAPI.Double2Byte(rb),(int)rb.Length*2);
						tickCount += (ulong)rb.Length * 2;
						int percent = (int)(tickCount * 1000UL * 10000UL / (ulong)(aisModulator.getFormat().getSampleRate() * 2L) * 100UL / fileLength);
						if(percent > oldUpdate){
							oldUpdate = percent;
							profile.Send_UpdateEvent(this,percent);
						}
						if(!bLicense && (tickCount / (ulong)(aisModulator.getFormat().getSampleRate() * 2) > 66))
							modulatorSampleCount = -1;
					}
				}
				else{
					mrsi = YAPI.Double2Int16(tempModulator,windowLength);
					o2 = YAPI.Double2Int16(tempCarrier,windowLength);
					CookWindow(mrsi,o2,o,windowLength);
					Array.Copy(o,temp,windowLength);
					for(int i = 0;i<windowOverlap;i++)
						temp[i] = ((temp[i] * i) + (buf[windowLength - windowOverlap + i] * (windowOverlap - i))) / windowOverlap;
					oq.Write(temp,0,modulatorSampleCount);
				}
				firstWindow = false;
			}

			//あとしまつ
			
			///残ったデータを吐き出す
			int qs = oq.QueueSizeInSamples();
			if(qs == 0){
				if(profile.GetBool("bFileSave")){
					fw.Close();
					profile.WriteBool("bFileSave",false);
				}
				return;
			}
			lb = new double[qs];
			rb = new double[qs];
			oq.Read(lb,0,qs);
			rb = YAPI.Volume(lb,iGain);
			if(profile.GetBool("bLineOut"))
				line.write(YAPI.Double2Byte(rb),0,qs*2);
			if(profile.GetBool("bFileSave"))
				fw.Write(YAPI.Double2Byte(rb),qs*2);
			if(profile.GetBool("bFileSave")){
				fw.Close();
				profile.WriteBool("bFileSave",false);
			}
			profile.Send_UpdateEvent(this,100);
			profile.Send_DoneEvent();
		}
	}
}
