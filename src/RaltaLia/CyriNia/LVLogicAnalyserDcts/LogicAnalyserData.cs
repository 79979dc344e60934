/*
 * Decodes one raw logic analyser buffer. Bytes 0 to 3 hold the sample time as a float and bytes 4
 * to 7 hold the sample count. The words at bytes 8 to 44 give each of ten probes its bit position,
 * where 255 means unconnected. Samples follow as little-endian 32-bit words from byte 48.
 */
using System;
using RaltaLia.Acq;

namespace RaltaLia.CyriNia.LVLogicAnalyserDcts
{
	[Serializable]
	public class LogicAnalyserData : LVAcqData
	{
		private const int NB_BYTES = 2048;
		private bool[] probeConnected = new bool[10];

		public LogicAnalyserData() : base(LVAcqDataType.LVAcqLogicAnalyser, LogicAnalyserData.NB_BYTES) {}

		public override object Clone()
		{
			return null;
		}

		public short[] Bits
		{
			get
			{
				return GetBits();
			}
		}

		public bool[] ProbeConnected
		{
			get
			{
				// Each get rewrites and returns the same array, so a result from an earlier call
				// changes too.
				for (int i = 0 ; i < 10 ; i++)
				{
					probeConnected[i] = mData[(i+2)*4] != 255;
				}
				return probeConnected;
			}
		}

		public unsafe float TimePerSample
		{
			get
			{
				float time = 0f;
				// Copies bytes 0 to 3 into the float in the machine's native byte order.
				byte* ptrTime = (byte*) &time;
				*ptrTime = mData[0];
				ptrTime[1] = mData[1];
				ptrTime[2] = mData[2];
				ptrTime[3] = mData[3];
				return time;
			}
		}

		private short[] GetBits()
		{
			int nbSamples = (mData[7] << 24) | (mData[6] << 16) | (mData[5] << 8) | mData[4];
			// With 2048 bytes in mData, the count is clamped to the range 0 to 2048/4 - 12 = 500.
			int maxSamples = mData.Length / 4 - 12;
			if (nbSamples > maxSamples)
			{
				nbSamples = maxSamples;
			}
			if (nbSamples < 0)
			{
				nbSamples = 0;
			}

			short[] buf = new short[nbSamples];
			short[] bitPosInNewByte = new short[10];

			for (int i = 0 ; i < 10 ; i++)
			{
				bitPosInNewByte[i] = mData[(i+2)*4];
			}

			for (int i = 0 ; i < nbSamples ; i++)
			{ // Samples
				buf[i] = 0x00; // on efface le buffer
				// Only probes 1 to 8 feed output bits 0 to 7, and because - binds tighter than <<,
				// maskToAdd is 1 << (j-1). For example, probe 3 at position 10 sets output bit 2
				// when bit 10 of the sample word is set.
				for (int j = 1 ; j < 9 ; j++)
				{ // Pour les bits de Q0 à Q7

					int numBitMask = 1 << bitPosInNewByte[j];
					int newByte = (mData[(i+12)*4+3] << 24) | (mData[(i+12)*4+2] << 16) | (mData[(i+12)*4+1] << 8) | mData[(i+12)*4];

					int maskToAdd = 1 << j - 1;

					if ((bitPosInNewByte[j] != 255) && ((numBitMask & newByte) != 0x00))
					{
						buf[i] += (short) maskToAdd;
					}
				}
			}
			return buf;
		}
	}
}
