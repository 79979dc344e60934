using System;
using System.Diagnostics;
using RaltaLia.Acq.Rtm;

namespace RaltaLia.CyriNia.DorroBex
{
	/// <summary>
	/// Gives the address and size of each <see cref="CdmaParameter"/> on the 9431-10. The eight
	/// words read at <see cref="mStartAddress"/> hold the addresses of the program's blocks; the
	/// CDMA parameters are the 32-bit words of the module's block (the eighth), in the order of
	/// <see cref="CdmaParameter"/>.
	/// </summary>
	public class DorroBexPIP : LVRtmParameterInfoProvider
	{
		/// <summary>
		/// Address of the table of the program's block addresses.
		/// </summary>
		public static uint mStartAddress = 0x400;
		/// <summary>
		/// Address of the module's block.
		/// </summary>
		protected uint mBaseAddress;

		/// <summary>
		/// <paramref name="baseAddresses"/> holds the eight words of the table.
		/// </summary>
		public DorroBexPIP(ulong[] baseAddresses)
			: base(baseAddresses)
		{
			mBaseAddress = (uint)mBaseAddresses[7];
		}

		public override uint GetParamAddress(int param)
		{
			if (Enum.IsDefined(typeof(CdmaParameter), param))
			{
				return mBaseAddress + (uint)(4 * param);
			}
			Debug.Assert(false, "Adresse de l'élément non définie");
			return mBaseAddress;
		}

		public override int GetParamSize(int param)
		{
			return Enum.IsDefined(typeof(CdmaParameter), param) ? 4 : 0;
		}
	}
}
