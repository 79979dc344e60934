/*
 * Holds up to sixteen on/off fault flags and packs them into one short bit mask. Each FaultN
 * setter stores either zero or its own power of two in the matching protected field: Fault1 = 1,
 * Fault2 = 2, and so on up to Fault16 = 32768. Each getter reports any nonzero field as true.
 * Faults adds the sixteen fields together, and because each set flag holds a distinct power of
 * two, that sum equals a bitwise OR of the set flags.
 */
namespace RaltaLia.CyriNia
{
	public class CyriNiaFaults
	{
		public CyriNiaFaults()
		{
		}
		/// <summary>
		/// Sums the fields rather than ORing them. This gives the same mask only while each field
		/// holds 0 or its own bit; the setters ensure that, but derived classes writing the fields
		/// directly do not have to keep it. Example: Fault1 and Fault3 set gives 1 + 4 = 5. Fault16
		/// alone gives 32768, which the cast to short turns into -32768 in an unchecked context, so
		/// a set Fault16 makes the result negative.
		/// </summary>
		public short Faults
		{
			get
			{
				return (short) (
					mFLT1 +
					mFLT2 +
					mFLT3 +
					mFLT4 +
					mFLT5 +
					mFLT6 +
					mFLT7 +
					mFLT8 +
					mFLT9 +
					mFLT10 +
					mFLT11 +
					mFLT12 +
					mFLT13 +
					mFLT14 +
					mFLT15 +
					mFLT16
					);
			}
		}		

		#region Variables protegees
		/// <summary>
		/// Backing values for Fault1 to Fault16; each is expected to be 0 (clear) or the bit value
		/// its setter assigns. Being protected, they can be read or written by derived classes
		/// without going through the properties.
		/// </summary>
		protected int mFLT1;
		protected int mFLT2;
		protected int mFLT3;
		protected int mFLT4;
		protected int mFLT5;
		protected int mFLT6;
		protected int mFLT7;
		protected int mFLT8;
		protected int mFLT9;
		protected int mFLT10;
		protected int mFLT11;
		protected int mFLT12;
		protected int mFLT13;
		protected int mFLT14;
		protected int mFLT15;
		protected int mFLT16;
		#endregion

		#region MFLT1
		/// <summary>
		/// Reads as true for any nonzero mFLT1; writing true stores bit value 1 and writing false
		/// stores 0. Fault2 to Fault16 repeat this pattern, the bit value doubling at each step.
		/// </summary>
		public bool Fault1 
		{
			get
			{
				if (mFLT1 == 0)
				{
					return false;
				}
				return true;

			}
			set
			{
				if (value == true)
				{
					mFLT1 = 1;
				}
				else
				{
					mFLT1 = 0;
				}
			}
		}
		#endregion

		#region MFLT2
		public bool Fault2
		{
			get
			{
				if (mFLT2 == 0)
				{
					return false;
				}
				return true;
				
			}
			set
			{
				if (value == true)
				{
					mFLT2 = 2;
				}
				else
				{
					mFLT2 = 0;
				}
			}
		}
		#endregion

		#region MFLT3
		public bool Fault3
		{
			get
			{
				if (mFLT3 == 0)
				{
					return false;
				}
				return true;				
			}
			set
			{
				if (value == true)
				{
					mFLT3 = 4;
				}
				else
				{
					mFLT3 = 0;
				}
			}
		}
		#endregion

		#region MFLT4
		public bool Fault4
		{
			get
			{
				if (mFLT4 == 0)
				{
					return false;
				}
				return true;				
			}
			set
			{
				if (value == true)
				{
					mFLT4 = 8;
				}
				else
				{
					mFLT4 = 0;
				}
			}
		}
		#endregion

		#region MFLT5
		public bool Fault5
		{
			get
			{
				if (mFLT5 == 0)
				{
					return false;
				}
				return true;
			}
			set
			{
				if (value == true)
				{
					mFLT5 = 16;
				}
				else
				{
					mFLT5 = 0;
				}
			}
		}
		#endregion

		#region MFLT6
		public bool Fault6
		{
			get
			{
				if (mFLT6 == 0)
				{
					return false;
				}
				return true;				
			}
			set
			{
				if (value == true)
				{
					mFLT6 = 32;
				}
				else
				{
					mFLT6 = 0;
				}
			}
		}
		#endregion

		#region MFLT7
		public bool Fault7
		{
			get
			{
				if (mFLT7 == 0)
				{
					return false;
				}
				return true;				
			}
			set
			{
				if (value == true)
				{
					mFLT7 = 64;
				}
				else
				{
					mFLT7 = 0;
				}
			}
		}
		#endregion

		#region MFLT8
		public bool Fault8
		{
			get
			{
				if (mFLT8 == 0)
				{
					return false;
				}
				return true;
				
			}
			set
			{
				if (value == true)
				{
					mFLT8 = 128;
				}
				else
				{
					mFLT8 = 0;
				}
			}
		}
		#endregion

		#region MFLT9
		public bool Fault9
		{
			get
			{
				if (mFLT9 == 0)
				{
					return false;
				}
				return true;
				
			}
			set
			{
				if (value == true)
				{
					mFLT9 = 256;
				}
				else
				{
					mFLT9 = 0;
				}
			}
		}
		#endregion

		#region MFLT10
		public bool Fault10
		{
			get
			{
				if (mFLT10 == 0)
				{
					return false;
				}
				return true;				
			}
			set
			{
				if (value == true)
				{
					mFLT10 = 512;
				}
				else
				{
					mFLT10 = 0;
				}
			}
		}
		#endregion

		#region MFLT11
		public bool Fault11
		{
			get
			{
				if (mFLT11 == 0)
				{
					return false;
				}
				return true;
			}
			set
			{
				if (value == true)
				{
					mFLT11 = 1024;
				}
				else
				{
					mFLT11 = 0;
				}
			}
		}
		#endregion

		#region MFLT12
		public bool Fault12
		{
			get
			{
				if (mFLT12 == 0)
				{
					return false;
				}
				return true;				
			}
			set
			{
				if (value == true)
				{
					mFLT12 = 2048;
				}
				else
				{
					mFLT12 = 0;
				}
			}
		}
		#endregion

		#region MFLT13
		public bool Fault13
		{
			get
			{
				if (mFLT13 == 0)
				{
					return false;
				}
				return true;				
			}
			set
			{
				if (value == true)
				{
					mFLT13 = 4096;
				}
				else
				{
					mFLT13 = 0;
				}
			}
		}
		#endregion

		#region MFLT14
		public bool Fault14
		{
			get
			{
				if (mFLT14 == 0)
				{
					return false;
				}
				return true;
			}
			set
			{
				if (value == true)
				{
					mFLT14 = 8192;
				}
				else
				{
					mFLT14 = 0;
				}
			}
		}
		#endregion

		#region MFLT15
		public bool Fault15
		{
			get
			{
				if (mFLT15 == 0)
				{
					return false;
				}
				return true;
				
			}
			set
			{
				if (value == true)
				{
					mFLT15 = 16384;
				}
				else
				{
					mFLT15 = 0;
				}
			}
		}
		#endregion

		#region MFLT16
		public bool Fault16
		{
			get
			{
				if (mFLT16 == 0)
				{
					return false;
				}
				return true;
				
			}
			set
			{
				if (value == true)
				{
					// 32768 is above short.MaxValue, so this is the bit that makes Faults negative
					// after its cast.
					mFLT16 = 32768;
				}
				else
				{
					mFLT16 = 0;
				}
			}
		}
		#endregion
	}
}
