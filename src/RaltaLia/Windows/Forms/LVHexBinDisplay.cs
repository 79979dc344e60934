using System;

namespace RaltaLia.Windows.Forms
{
	/// <summary>
	/// The texts a diagram shows for an 8-bit register: its low byte as two hexadecimal digits and
	/// its two 4-bit halves in binary, e.g. 0xA5 gives "A5", "1010" and "0101".
	/// </summary>
	public class LVHexBinDisplay
	{
		private int mValue;

		public LVHexBinDisplay(int value)
		{
			mValue = value & 0xFF;
		}

		public string GetHexValue()
		{
			return mValue.ToString("X2");
		}

		public string GetHighBin()
		{
			return Bin(mValue >> 4);
		}

		public string GetLowBin()
		{
			return Bin(mValue & 0xF);
		}

		private static string Bin(int nibble)
		{
			return Convert.ToString(nibble, 2).PadLeft(4, '0');
		}
	}
}
