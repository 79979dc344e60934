using System;
using System.Diagnostics;
using RaltaLia.Acq.Rtm;

namespace RaltaLia.CyriNia.NorvoRo
{
	/// <summary>
	/// Gives the address and size of each <see cref="FhssParameter"/> on the 9431-10. The eight
	/// words read at <see cref="mStartAddress"/> hold the addresses of the program's blocks; the
	/// FHSS parameters are the 32-bit words of the module's block (the eighth), in the order of
	/// <see cref="FhssParameter"/>.
	/// </summary>
	public class NorvoRoPIP : LVRtmParameterInfoProvider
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
		public NorvoRoPIP(ulong[] baseAddresses)
			: base(baseAddresses)
		{
			mBaseAddress = (uint)mBaseAddresses[7];
		}

		public override uint GetParamAddress(int param)
		{
			if (Enum.IsDefined(typeof(FhssParameter), param))
			{
				return mBaseAddress + (uint)(4 * param);
			}
			Debug.Assert(false, "Adresse de l'élément non définie");
			return mBaseAddress;
		}

		public override int GetParamSize(int param)
		{
			return Enum.IsDefined(typeof(FhssParameter), param) ? 4 : 0;
		}
	}
}
