/*
 * Exposes generator readings from the acquisition byte buffer mData, which the base constructor
 * sizes at 24 bytes under the CYRINIA_GEN_DATA tag. Each read-only property copies four
 * consecutive bytes of mData into a local value through a byte pointer. This gives two Int32
 * values from bytes 0..3 and 4..7, and two float values from bytes 8..11 and 12..15.
 */
using System;
using RaltaLia.Util;
using RaltaLia.Acq;

namespace RaltaLia.CyriNia
{
    /// <summary>
    /// Data for Generators
    /// Data ==> (4) 32-bit values
    /// </summary>
	[Serializable()]
	public class GeneratorData: LVAcqData
    {
		/// **********************
		/// Private constants
		/// **********************
		/// number of bytes to use (size of predifined data, can be used to speed up MonoData access)
		private const Int32 NB_BYTES = 24;	//6x4 bytes (6 word values)
		/// **********************

		public GeneratorData() : base(LVAcqDataType.CYRINIA_GEN_DATA, NB_BYTES)
		{
		}

        /*  BYTES
         *  0..3    = FGA
         *  4..7    = FGB
         *  8..11   = PRBS
         *  12..15  = CLOCK
         */
		unsafe public Int32 FGAFrequency 
		{ 
			get 
            { 
                // Byte k of mData goes into byte k of the value's memory, so the result follows
                // the machine's byte order: on a little-endian CPU, bytes 0x10,0x00,0x00,0x00 give
                // 16.
                Int32 value;
                ((Byte*)(&value))[3] = mData[3];
                ((Byte*)(&value))[2] = mData[2];
                ((Byte*)(&value))[1] = mData[1];
                ((Byte*)(&value))[0] = mData[0];
                return value; 
            } 
		}

        unsafe public Int32 FGBFrequency
        {
            get
            {
                Int32 value;
                ((Byte*)(&value))[3] = mData[7];
                ((Byte*)(&value))[2] = mData[6];
                ((Byte*)(&value))[1] = mData[5];
                ((Byte*)(&value))[0] = mData[4];
                return value;
            }
        }

        unsafe public float PrbsFrequency
        {
            get
            {
                // The bytes are reinterpreted as an IEEE 754 single, not converted from an
                // integer: on a little-endian CPU, bytes 0x00,0x00,0x80,0x3F give 1.0f.
                float value;
                ((Byte*)(&value))[3] = mData[11];
                ((Byte*)(&value))[2] = mData[10];
                ((Byte*)(&value))[1] = mData[9];
                ((Byte*)(&value))[0] = mData[8];
                return value;
            }
        }

        unsafe public float ClockFrequency
        {
            get
            {
                float value;
                ((Byte*)(&value))[3] = mData[15];
                ((Byte*)(&value))[2] = mData[14];
                ((Byte*)(&value))[1] = mData[13];
                ((Byte*)(&value))[0] = mData[12];
                return value;
            }
        }

		/// ***********************************************************************
		/// Cloning
		/// ***********************************************************************
		public override object Clone()
		{
			return null;
		}
	}
}
