/*
 * Holds a 16-byte acquisition record as four 32-bit integers: encoder input, encoder output,
 * decoder input and decoder output, each read from four consecutive bytes starting at offsets 0,
 * 4, 8 and 12.
 */
using System;
using RaltaLia.Acq;

namespace RaltaLia.CyriNia
{
	[Serializable]
	public class PcmData : LVAcqData
	{
		private const int NB_BYTES = 16; 

		public PcmData()
			: base((LVAcqDataType)(0xdc), NB_BYTES)
		{
		}

		/// <summary>
		/// The lowest-offset byte goes to the lowest address of Result, so on little-endian
		/// hardware the bytes 01 00 00 00 read as 1.
		/// </summary>
		public unsafe int EncoderInput
		{
			get
			{
				int Result;
				((byte*)&Result)[3] = mData[3];
				((byte*)&Result)[2] = mData[2];
				((byte*)&Result)[1] = mData[1];
				((byte*)&Result)[0] = mData[0];
				return Result;
			}
		}

		public unsafe int EncoderOutput
		{
			get
			{
				int Result;
				((byte*)&Result)[3] = mData[7];
				((byte*)&Result)[2] = mData[6];
				((byte*)&Result)[1] = mData[5];
				((byte*)&Result)[0] = mData[4];
				return Result;
			}
		}

		public unsafe int DecoderInput
		{
			get
			{
				int Result;
				((byte*)&Result)[3] = mData[11];
				((byte*)&Result)[2] = mData[10];
				((byte*)&Result)[1] = mData[9];
				((byte*)&Result)[0] = mData[8];
				return Result;
			}
		}

		public unsafe int DecoderOutput
		{
			get
			{
				int Result;
				((byte*)&Result)[3] = mData[15];
				((byte*)&Result)[2] = mData[14];
				((byte*)&Result)[1] = mData[13];
				((byte*)&Result)[0] = mData[12];
				return Result;
			}
		}
		
		public override object Clone()
		{
			return null;
		}
	}

}
