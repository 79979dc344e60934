/*
 * Exposes a 60-byte binary DPCM acquisition block as fifteen 32-bit fields. Each field is read
 * little-endian from a fixed offset in this order: PCM encoder input and output, encoder TB1 to
 * TB6, decoder TB1 to TB5, then PCM decoder input and output.
 */
using System;
using System.Resources;

using RaltaLia.Acq;
using RaltaLia.Drawing;
using RaltaLia.Localization;
using RaltaLia.Util;
using RaltaLia.Windows.Forms;

namespace RaltaLia.CyriNia
{
	[Serializable]
	public class DpcmData : LVAcqData
	{
		/// <summary>
		/// 15 fields of 4 bytes each, so the last field starts at offset 56.
		/// </summary>
		private const int NB_BYTES = 60;

		public DpcmData() : base(LVAcqDataType.LVAcqBinaryDataDpcm, NB_BYTES) {
		}

		public int PcmEncoderInput{
			get { return ByteToUInt32(0); }
		}

		public int PcmEncoderOutput{
			get { return ByteToUInt32(4); }
		}

		public int DpcmEncoderTB1{
			get { return ByteToUInt32(8); }
		}

		public int DpcmEncoderTB2{
			get { return ByteToUInt32(12); }
		}

		public int DpcmEncoderTB3{
			get { return ByteToUInt32(16); }
		}

		public int DpcmEncoderTB4{
			get { return ByteToUInt32(20); }
		}

		public int DpcmEncoderTB5{
			get { return ByteToUInt32(24); }
		}

		public int DpcmEncoderTB6{
			get { return ByteToUInt32(28); }
		}

		public int DpcmDecoderTB1{
			get { return ByteToUInt32(32); }
		}

		public int DpcmDecoderTB2{
			get { return ByteToUInt32(36); }
		}

		public int DpcmDecoderTB3{
			get { return ByteToUInt32(40); }
		}

		public int DpcmDecoderTB4{
			get { return ByteToUInt32(44); }
		}

		public int DpcmDecoderTB5{
			get { return ByteToUInt32(48); }
		}

		public int PcmDecoderInput{
			get { return ByteToUInt32(52); }
		}

		public int PcmDecoderOutput{
			get { return ByteToUInt32(56); }
		}

		/// <summary>
		/// Assembles four bytes, least significant first; for example, bytes 01 02 03 04 give
		/// 0x04030201. A top byte of 0x80 or more yields a negative int. index must be at most 56.
		/// </summary>
		private int ByteToUInt32(int index){
			return ((mData[index + 3] & 0xFF) << 24)
				+ ((mData[index + 2] & 0xFF) << 16)
				+ ((mData[index + 1] & 0xFF) << 8)
				+ (mData[index + 0] & 0xFF);


		}

	
		public override object Clone(){
			return null;
		}
	}
}
